/*
 * XML-serializable list of call types: the CiscoCallTypesList root holds a CallTypesList array
 * whose items each carry CallTypeId and CallTypeName attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Peltaro.OnTraQReportInterface
{
    [Serializable()]
    [XmlRoot("CiscoCallTypesList")]
    public class CiscoCallTypesList
    {
        /// <summary>
        /// Null until assigned; nothing in this class creates the list.
        /// </summary>
        private List<CiscoCallType> _call_types_list;

        public CiscoCallTypesList()
        {
        }

        [XmlArray("CallTypesList")]
        public List<CiscoCallType> CallTypesList
        {
            get { return _call_types_list; }
            set { _call_types_list = value; }
        }

        /// <summary>
        /// Items are written under the element name CiscoCallType, taken from this class name, so
        /// renaming the class changes the XML.
        /// </summary>
        [Serializable()]
        public class CiscoCallType
        {
            private int _call_type_id;

            [XmlAttribute("CallTypeId")]
            public int CallTypeId
            {
                get { return _call_type_id; }
                set { _call_type_id = value; }
            }

            private string _call_type_name = string.Empty;
            [XmlAttribute("CallTypeName")]
            public string CallTypeName
            {
                get { return _call_type_name; }
                set { _call_type_name = value; }
            }
        }
    }
}
