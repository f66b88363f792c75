/*
 * XML-serializable list of service groups: under the AgentSvcGrpList root, an AgentSGroupList
 * array holds one item per group with ServiceGroupId and ServiceGroupName attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Peltaro.OnTraQReportInterface
{
    [Serializable()]
    [XmlRoot("AgentSvcGrpList")]
    public class AgentSvcGrpList
    {
        private List<AgentSvcGroup> _agent_svc_group_list;

        public AgentSvcGrpList()
        {
        }

        /// <summary>
        /// XmlArray fixes the element name here, so renaming the property leaves the XML unchanged.
        /// </summary>
        [XmlArray("AgentSGroupList")]
        public List<AgentSvcGroup> AgentSGroupList
        {
            get { return _agent_svc_group_list; }
            set { _agent_svc_group_list = value; }
        }

        [Serializable()]
        public class AgentSvcGroup
        {
            private int _service_group_id;

            [XmlAttribute("ServiceGroupId")]
            public int ServiceGroupId
            {
                get { return _service_group_id; }
                set { _service_group_id = value; }
            }

            /// <summary>
            /// Starts empty so a missing ServiceGroupName attribute still reads back as an empty
            /// string, not null.
            /// </summary>
            private string _service_group_name = string.Empty;
            [XmlAttribute("ServiceGroupName")]
            public string ServiceGroupName
            {
                get { return _service_group_name; }
                set { _service_group_name = value; }
            }
        }
    }
}
