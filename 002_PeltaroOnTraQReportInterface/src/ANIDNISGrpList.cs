/*
 * XML-serializable list of groups: under the ANIDNISGrpList root, an ANIDNISGroupList array holds
 * one item per group, each with an integer GroupId and a string GroupName written as attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Peltaro.OnTraQReportInterface
{
    [Serializable()]
    [XmlRoot("ANIDNISGrpList")]
    public class ANIDNISGrpList
    {
        /// <summary>
        /// Stays null until a caller or the serializer assigns a list; nothing in this class
        /// creates one.
        /// </summary>
        private List<ANIDNISGroup> _anidnis_group_list;

        public ANIDNISGrpList()
        {
        }

        [XmlArray("ANIDNISGroupList")]
        public List<ANIDNISGroup> ANIDNISGroupList
        {
            get { return _anidnis_group_list; }
            set { _anidnis_group_list = value; }
        }

        [Serializable()]
        public class ANIDNISGroup
        {
            private int _group_id;

            [XmlAttribute("GroupId")]
            public int GroupId
            {
                get { return _group_id; }
                set { _group_id = value; }
            }

            /// <summary>
            /// Starts empty, not null, so a group read back without a GroupName attribute still
            /// returns a usable string.
            /// </summary>
            private string _group_name = string.Empty;
            [XmlAttribute("GroupName")]
            public string GroupName
            {
                get { return _group_name; }
                set { _group_name = value; }
            }
        }
    }
}
