/*
 * Checks, without any window, which criteria items count as equal and that criteria and custom
 * agent states survive an XmlSerializer round trip. The saved column group and activity lists
 * depend on that equality through List.Contains and Remove. Both tests build their objects
 * directly, so no service or form is involved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DrameTix;
using Peltaro.OnTraQReportInterface;
using Xunit;

namespace ReportViewer.Tests
{
    public class InterfaceTests
    {
        /// <summary>
        /// Builds a column group with only its ID and name set, so the equality checks below rest
        /// on those two values alone.
        /// </summary>
        private static Criteria.ColumnGroupItem ColGrp(int id, string name)
        {
            Criteria.ColumnGroupItem item = new Criteria.ColumnGroupItem();
            item.ID = id;
            item.Name = name;
            return item;
        }

        [Fact]
        public void SavedColumnGroupsMatchByIdOrNameAndActivitiesById()
        {
            List<Criteria.ColumnGroupItem> saved = new List<Criteria.ColumnGroupItem> { ColGrp(0, "Total"), ColGrp(5, "Sales") };
            // A matching ID is enough when the name differs; the next assertion shows that a
            // matching name is enough when the ID differs.
            Assert.Contains(ColGrp(5, "Sales renamed"), saved);
            Assert.Contains(ColGrp(9, "Sales"), saved);
            Assert.DoesNotContain(ColGrp(7, "Support"), saved);
            // Remove also goes by Equals, so another item with ID 0 and a different name removes
            // Total, leaving only Sales.
            Assert.True(saved.Remove(ColGrp(0, "x")));
            Assert.Equal("Sales", Assert.Single(saved).Name);

            // Activities and call types are equal by ID alone; the names play no part.
            Assert.Equal(new Criteria.ActivityItem(3, "A"), new Criteria.ActivityItem(3, "B"));
            Assert.NotEqual(new Criteria.ActivityItem(3, "A"), new Criteria.ActivityItem(4, "A"));
            Assert.Equal(new Criteria.CiscoCallTypeItem(0, "(Clear Call Types)"), new Criteria.CiscoCallTypeItem(0, "other"));
        }

        [Fact]
        public void CriteriaAndCustomStatesRoundTripThroughTheirXml()
        {
            Criteria criteria = new Criteria();
            criteria.ReportType = 11;
            criteria.DateRangeStartDate = "2021-03-01";
            criteria.ColumnGroupList = new List<Criteria.ColumnGroupItem> { ColGrp(0, "Total"), ColGrp(5, "Sales") };
            criteria.ColumnGroupList[1].Checked = true;
            criteria.ActivityItemList = new List<Criteria.ActivityItem> { new Criteria.ActivityItem((int)CallActivity.NONE, "(Clear Activites)") };

            // The nested item types are passed to the serializer as extra types.
            XmlSerializer ser = new XmlSerializerFactory().CreateSerializer(typeof(Criteria),
                new Type[] { typeof(Criteria.ColumnGroupItem), typeof(Criteria.DataGroupItem), typeof(Criteria.CategoryItem),
                             typeof(Criteria.ActivityItem), typeof(Criteria.Group), typeof(Criteria.Group.Column) });
            StringWriter sw = new StringWriter();
            ser.Serialize(sw, criteria);
            Assert.Contains("<ColumnGroupList>", sw.ToString());
            Criteria back = (Criteria)ser.Deserialize(new StringReader(sw.ToString()));
            Assert.Equal(11, back.ReportType);
            Assert.Equal("2021-03-01", back.DateRangeStartDate);
            Assert.Equal(new[] { "Total", "Sales" }, back.ColumnGroupList.ConvertAll(c => c.Name));
            Assert.True(back.ColumnGroupList[1].Checked);
            // The activity written from CallActivity.NONE must read back as 10000.
            Assert.Equal(10000, back.ActivityItemList[0].Activity);

            string states_xml = "<CustomAgentStatesList><CustomAgentStatesList>" +
                "<CustomAgentState CustomStateNumber=\"4\" CustomStateName=\"Break\" CustomStateType=\"UNAVAILABLE\" CustomStateDefault=\"true\" />" +
                "</CustomAgentStatesList></CustomAgentStatesList>";
            // The attributes on the inner CustomAgentState element supply the name, type and
            // default flag asserted below, and the type text parses into AgentState.UNAVAILABLE.
            CustomAgentStatesList states = (CustomAgentStatesList)new XmlSerializer(typeof(CustomAgentStatesList)).Deserialize(new StringReader(states_xml));
            CustomAgentStatesList.CustomAgentState state = Assert.Single(states.CustomStatesList);
            Assert.Equal(AgentState.UNAVAILABLE, state.CustomStateType);
            Assert.Equal("Break", state.CustomStateName);
            Assert.True(state.CustomStateDefault);
        }
    }
}
