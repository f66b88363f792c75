/*
 * XML-serializable list of custom agent states: each CustomAgentState is one element whose number,
 * name, type, default flag and two category values are all written as attributes. The three
 * enum-typed attributes are written using the member names of their enum types.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Peltaro.OnTraQReportInterface
{
    [Serializable()]
    [XmlRoot("CustomAgentStatesList")]
    public class CustomAgentStatesList
    {
        /// <summary>
        /// Null until assigned; nothing in this class creates the list.
        /// </summary>
        private List<CustomAgentState> _custom_agent_states_list;

        public CustomAgentStatesList()
        {
        }

        /// <summary>
        /// The array element reuses the root's name, so the XML nests CustomAgentStatesList inside
        /// CustomAgentStatesList, while the property itself is called CustomStatesList.
        /// </summary>
        [XmlArray("CustomAgentStatesList")]
        public List<CustomAgentState> CustomStatesList
        {
            get { return _custom_agent_states_list; }
            set { _custom_agent_states_list = value; }
        }

        [Serializable()]
        public class CustomAgentState
        {
            private int _custom_state_number;

            [XmlAttribute("CustomStateNumber")]
            public int CustomStateNumber
            {
                get { return _custom_state_number; }
                set { _custom_state_number = value; }
            }

            /// <summary>
            /// Starts empty so a state read without a name attribute still returns an empty string.
            /// </summary>
            private string _custom_state_name = string.Empty;
            [XmlAttribute("CustomStateName")]
            public string CustomStateName
            {
                get { return _custom_state_name; }
                set { _custom_state_name = value; }
            }

            /// <summary>
            /// Defaults to UNDEFINED (-1), so "type never set" can be told apart from a real state.
            /// </summary>
            private DrameTix.AgentState _custom_state_type = DrameTix.AgentState.UNDEFINED;
            [XmlAttribute("CustomStateType")]
            public DrameTix.AgentState CustomStateType
            {
                get { return _custom_state_type; }
                set { _custom_state_type = value; }
            }

            /// <summary>
            /// False unless set, so no state is marked as default by itself.
            /// </summary>
            private bool _custom_state_default;
            [XmlAttribute("CustomStateDefault")]
            public bool CustomStateDefault
            {
                get { return _custom_state_default; }
                set { _custom_state_default = value; }
            }

            /// <summary>
            /// Both category fields start at their enum type's zero value; unlike CustomStateType
            /// they get no explicit initial value.
            /// </summary>
            private DrameTix.CustomCategory _custom_report_category;
            [XmlAttribute("CustomStateReportCategory")]
            public DrameTix.CustomCategory CustomStateReportCategory
            {
                get { return _custom_report_category; }
                set { _custom_report_category = value; }
            }

            private DrameTix.CustomDisplayCategory _custom_display_category;
            [XmlAttribute("CustomStateDisplayCategory")]
            public DrameTix.CustomDisplayCategory CustomStateDisplayCategory
            {
                get { return _custom_display_category; }
                set { _custom_display_category = value; }
            }
        }
    }
}
