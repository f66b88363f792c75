/*
 * Checks that the report layout classes build their column groups and columns from an ACD system
 * type and, for most of them, a list of custom agent states. Each test constructs a layout, finds
 * columns by group name and key through Col, and asserts captions, whether a column is valid for
 * the ACD system or for a column group id, and default visibility. The three states from States
 * give the per-state columns, whose keys end in the state's StateNumber.
 */
using System.Collections.Generic;
using System.Linq;
using DrameTix;
using Peltaro.OnTraqReportViewer.Common;
using Xunit;
using Column = Peltaro.OnTraqReportViewer.Common.BaseReportLayout.DataGroupItem.DataGroupColumn;
using ReportType = Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType;

namespace ReportViewer.Tests
{
    public class LayoutTests
    {
        /// <summary>
        /// Builds three new state definitions on each call, numbered 3, 4 and 5, each with a
        /// different AgentState; only the UNAVAILABLE one also sets a DisplayCategory.
        /// </summary>
        private static List<BaseReportLayout.CustomFieldDef> States()
        {
            BaseReportLayout.CustomFieldDef after_call = new BaseReportLayout.CustomFieldDef();
            after_call.StateNumber = 3;
            after_call.StateName = "Wrap";
            after_call.State = AgentState.WORK;
            BaseReportLayout.CustomFieldDef not_ready = new BaseReportLayout.CustomFieldDef();
            not_ready.StateNumber = 4;
            not_ready.StateName = "Break";
            not_ready.State = AgentState.UNAVAILABLE;
            // With NOT_READY set here, the tests expect the caption prefix "Not Ready" on
            // OPENSCAPE_VOICE and OPSFF layouts, and "Unavailable" on Avaya and HIPATH_4000.
            not_ready.DisplayCategory = CustomDisplayCategory.NOT_READY;
            BaseReportLayout.CustomFieldDef non_call = new BaseReportLayout.CustomFieldDef();
            non_call.StateNumber = 5;
            non_call.StateName = "Filing";
            non_call.State = AgentState.OTHER;
            return new List<BaseReportLayout.CustomFieldDef> { after_call, not_ready, non_call };
        }

        /// <summary>
        /// Single throws if the group name is missing or repeated, so a wrong group fails loudly.
        /// SingleOrDefault returns null for an absent column key, which the Assert.Null checks rely
        /// on, and throws if two columns share a key.
        /// </summary>
        private static Column Col(BaseReportLayout layout, string group, string key)
        {
            return layout.DataGroupItemList.Single(g => g.Name == group).DataGroupColItemList.SingleOrDefault(c => c.Name == key);
        }

        [Fact]
        public void AgentPerformanceColumnsFollowAcdSystemAndColumnGroup()
        {
            AgentPerfReportLayout avaya = new AgentPerfReportLayout(AcdSystemType.Avaya, States());
            Assert.Equal(new[] { "Calls", "Time per Call", "Time in State" }, avaya.DataGroupItemList.Select(g => g.Name));
            // Suffixes pair with the group names above by position: "Calls" with "Calls", "Time
            // per Call" with "Time", "Time in State" with "ACD".
            Assert.Equal(new[] { "Calls", "Time", "ACD" }, avaya.DataGroupItemList.Select(g => g.GridGroupKeySuffix));
            Column non_acd = Col(avaya, "Calls", "NonACD");
            Assert.Equal("Non-ACD", non_acd.ItemCaption);
            // A column can belong to some column group ids and not others: NonACD is accepted for
            // group 0 and refused for 5, while Rec is accepted for 5.
            Assert.True(non_acd.IsValidForColumnGroup(0));
            Assert.False(non_acd.IsValidForColumnGroup(5));
            Assert.True(Col(avaya, "Calls", "Rec").IsValidForColumnGroup(5));
            // The key is a prefix plus StateNumber, so state 3 gives AfterCallCustom3. The caption
            // is the state's category, a newline, a dash and StateName: "Work\n-Wrap".
            Assert.Equal("Work\n-Wrap", Col(avaya, "Time in State", "AfterCallCustom3").ItemCaption);
            Assert.True(Col(avaya, "Time in State", "AfterCallCustom3").IsValidForAcdSystem);
            Assert.Equal("Unavailable\n-Break", Col(avaya, "Time in State", "NonCallCustom4").ItemCaption);
            // The after-call state is not repeated as non-call work; the non-call state is.
            Assert.Null(Col(avaya, "Time in State", "NonCallCustom3"));
            Assert.Equal("Non-Call Work\n-Filing", Col(avaya, "Time in State", "NonCallCustom5").ItemCaption);

            // Same states on OPENSCAPE_VOICE: NonACD is captioned "Direct", and the after-call
            // column still exists but is marked invalid for this system.
            AgentPerfReportLayout osv = new AgentPerfReportLayout(AcdSystemType.OPENSCAPE_VOICE, States());
            Assert.Equal("Direct", Col(osv, "Calls", "NonACD").ItemCaption);
            Assert.True(Col(osv, "Calls", "Rec").IsValidForAcdSystem);
            Assert.False(Col(osv, "Time in State", "AfterCallCustom3").IsValidForAcdSystem);
            Assert.Equal("Not Ready\n-Break", Col(osv, "Time in State", "NonCallCustom4").ItemCaption);

            // On OPSFF the Rec column is built but marked invalid for the system.
            Assert.False(Col(new AgentPerfReportLayout(AcdSystemType.OPSFF, States()), "Calls", "Rec").IsValidForAcdSystem);
        }

        [Fact]
        public void ServiceGroupPerformanceColumnsFollowAcdSystemAndColumnGroup()
        {
            // The service group layout adds a fourth group, "Service Levels", at index 3 with the
            // suffix "SvcLevel".
            ServiceGroupPerfReportLayout hipath = new ServiceGroupPerfReportLayout(AcdSystemType.HIPATH_4000, States());
            Assert.Equal(new[] { "Calls", "Time per Call", "Time in State", "Service Levels" }, hipath.DataGroupItemList.Select(g => g.Name));
            Assert.Equal("SvcLevel", hipath.DataGroupItemList[3].GridGroupKeySuffix);
            Assert.Equal("Non-ACD", Col(hipath, "Calls", "NonACD").ItemCaption);
            // NonACD and Incoming differ on column group 2: only Incoming is accepted.
            Assert.False(Col(hipath, "Calls", "NonACD").IsValidForColumnGroup(2));
            Assert.True(Col(hipath, "Calls", "Incoming").IsValidForColumnGroup(2));
            Assert.Equal("Unavailable\n-Break", Col(hipath, "Time in State", "NonCallCustom4").ItemCaption);
            Assert.False(Col(hipath, "Time in State", "AfterCallCustom3").IsValidForAcdSystem);

            // OPSFF gives the same "Direct" and "Not Ready" captions as the agent layout on
            // OPENSCAPE_VOICE, and marks Incoming invalid.
            ServiceGroupPerfReportLayout opsff = new ServiceGroupPerfReportLayout(AcdSystemType.OPSFF, States());
            Assert.Equal("Direct", Col(opsff, "Calls", "NonACD").ItemCaption);
            Assert.False(Col(opsff, "Calls", "Incoming").IsValidForAcdSystem);
            Assert.Equal("Not Ready\n-Break", Col(opsff, "Time in State", "NonCallCustom4").ItemCaption);
            // Avaya keeps the after-call state out of the non-call columns here too, while state 5
            // still gets its non-call column.
            ServiceGroupPerfReportLayout avaya = new ServiceGroupPerfReportLayout(AcdSystemType.Avaya, States());
            Assert.True(Col(avaya, "Time in State", "AfterCallCustom3").IsValidForAcdSystem);
            Assert.Null(Col(avaya, "Time in State", "NonCallCustom3"));
            Assert.Equal("Non-Call Work\n-Filing", Col(avaya, "Time in State", "NonCallCustom5").ItemCaption);
        }

        [Fact]
        public void ActivityLayoutShowsServiceGroupOnlyForAgentActivity()
        {
            // Both layouts take the same system and states and differ only in report type, which
            // decides whether ServiceGroupName is a default column.
            ActivityReportLayout agent = new ActivityReportLayout(AcdSystemType.HIPATH_4000, States(), ReportType.HistoricalAgentActivityReport);
            ActivityReportLayout sg = new ActivityReportLayout(AcdSystemType.HIPATH_4000, States(), ReportType.HistoricalServiceGroupActivityReport);
            // Exactly one column group, with id 0, and one data group named "All" holding nine
            // columns in this order.
            Assert.Equal(0, Assert.Single(agent.ColumnGroupList).ColumnGroupId);
            Assert.Equal(new[] { "AgentName", "ActivityName", "ServiceGroupName", "AlarmSeverity", "Duration", "StartDate", "StartTime", "EndDate", "EndTime" },
                Assert.Single(agent.DataGroupItemList).DataGroupColItemList.Select(c => c.Name));
            Assert.True(Col(agent, "All", "ServiceGroupName").DefaultCol);
            Assert.False(Col(sg, "All", "ServiceGroupName").DefaultCol);
            Assert.True(Col(sg, "All", "Duration").IsValidForColumnGroup(7));
        }

        [Fact]
        public void LifeOfCallShowsWrapUpOnlyWhereTheSystemHasIt()
        {
            // Life of Call layouts take only the ACD system, with no state list. WrapUp is valid
            // on CISCO_UCCX and Avaya and invalid on HIPATH_4000.
            LifeOfCallReportLayout cisco = new LifeOfCallReportLayout(AcdSystemType.CISCO_UCCX);
            Assert.Equal("--\n", Assert.Single(cisco.DataGroupItemList).GridGroupCaptionSuffix);
            Assert.Equal("Connected\nParty", Col(cisco, "All", "ConnectedNumber").ItemCaption);
            Assert.True(Col(cisco, "All", "WrapUp").IsValidForAcdSystem);
            Assert.True(Col(new LifeOfCallReportLayout(AcdSystemType.Avaya), "All", "WrapUp").IsValidForAcdSystem);
            Assert.False(Col(new LifeOfCallReportLayout(AcdSystemType.HIPATH_4000), "All", "WrapUp").IsValidForAcdSystem);
        }
    }
}
