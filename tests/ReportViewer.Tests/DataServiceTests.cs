using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using DrameTix;
using Peltaro.OnTraQReportInterface;
using Peltaro.OnTraQReportViewer.DataService;
using ReportViewerDataService.OnTraqReportingWebRef;
using Xunit;
using Criteria = Peltaro.OnTraQReportInterface.Criteria;
using Report = Peltaro.OnTraQReportInterface.Report;
using ReportType = Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType;

namespace ReportViewer.Tests
{
    // The reporting-service stand-in on a free 127.0.0.1 port, over a copy of its data.
    public class ReportingServiceFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "rvsvc" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        public readonly XDocument Data;
        readonly ReportingService.SoapServer server;

        public ReportingServiceFixture()
        {
            Directory.CreateDirectory(Folder);
            foreach (string f in new[] { "ReportingData.xml", "ReportFormats.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(Folder, f));
            Data = XDocument.Load(Path.Combine(Folder, "ReportingData.xml"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ReportingService.SoapServer(port, Folder);
            server.Start();
            Url = server.Url + "OnTraQReporting/OnTraQReporting.asmx?WSDL";
        }

        // Sum of a measure over the data file's quarter-hour records.
        public double Sum(string measure, Func<XElement, bool> where)
        {
            return Data.Root.Elements("QtrStat").Where(where).Sum(e => (double?)e.Attribute(measure) ?? 0);
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(Folder, true);
        }
    }

    public class DataServiceTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;
        readonly DataRetrieval retrieval = new DataRetrieval();

        public DataServiceTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        static Criteria NewCriteria(int type, string start, string end)
        {
            Criteria c = new Criteria();
            c.ReportType = type;
            c.DateSelectionType = 3;
            c.DateRangeStartDate = start;
            c.DateRangeEndDate = end;
            c.ColumnGroupList = new List<Criteria.ColumnGroupItem>();
            c.ActivityItemList = new List<Criteria.ActivityItem> { new Criteria.ActivityItem { Name = "(All Activities)", Activity = 0, Checked = true } };
            c.CategoryItemList = new List<Criteria.CategoryItem>();
            return c;
        }

        DataSet Run(int type, int objectId, Criteria c)
        {
            DataSet ds;
            string err;
            Report header = new Report { ObjectId = objectId, ReportType = type };
            enmHistoricalPerfReportReturnCode rc = retrieval.GetHistoricalPerfReport(svc.Url, 7, header, c, out ds, out err);
            Assert.Equal(enmHistoricalPerfReportReturnCode.Successful, rc);
            return ds;
        }

        [Fact]
        public void AgentPerformanceReportIsComputedFromTheQuarterHourRecords()
        {
            Criteria c = NewCriteria(2, "6/1/2026", "6/1/2026");
            c.ReptDetailDayTotal = true;
            c.ReptDetailHour = true;
            c.ColumnGroupList.Add(new Criteria.ColumnGroupItem { ID = 0, Name = "Total", Checked = true });
            c.ColumnGroupList.Add(new Criteria.ColumnGroupItem { ID = 201, Name = "Sales", Checked = true });
            DataSet ds = Run(2, 100, c);

            Func<XElement, bool> team = e => new[] { "101", "102", "103" }.Contains((string)e.Attribute("ObjId")) && ((string)e.Attribute("Start")).StartsWith("2026-06-01");
            DataRow level0 = ds.Tables[0].Rows[0];
            Assert.Equal("LEVEL0", ds.Tables[0].TableName);
            Assert.Equal("Team North", level0["LevelName"]);
            Assert.Equal(7200, level0["DataSeconds"]);
            Assert.Equal((int)svc.Sum("Rec", team), level0["TotCallsRec"]);
            Assert.Equal((int)svc.Sum("Rec", e => team(e) && (string)e.Attribute("GroupId") == "201"), level0["SalesCallsRec"]);
            Assert.Equal(Math.Round(svc.Sum("Answered", team) / svc.Sum("Rec", team), 4), level0["TotCallsPercAnswered"]);
            Assert.Equal((int)Math.Round(svc.Sum("TalkSecs", team) / svc.Sum("Answered", team)), level0["TotTimeTalk"]);
            Assert.Equal(3, level0.GetChildRows("LEVEL0LEVEL1").Length);
            DataRow day = level0.GetChildRows("LEVEL0LEVEL0PerfDate").Single();
            Assert.Equal("6/1/2026", day["DateHourQtrHour"]);
            Assert.Equal(new[] { "8:00 AM", "9:00 AM" }, day.GetChildRows("LEVEL0PerfDateLEVEL0Hour").Select(r => (string)r["DateHourQtrHour"]));
        }

        [Fact]
        public void OtherReportTypesFollowTheirFilters()
        {
            // Service groups, quarter hours, a start/end time cutting the first quarter hour.
            Criteria c = NewCriteria(11, "6/2/2026", "6/2/2026");
            c.ReptDetailQtrHour = true;
            c.TimePerStartEnd = true;
            c.TimePerHoursStartTime = "8:10:00 AM";
            c.TimePerHoursEndTime = "9:00:00 AM";
            DataSet ds = Run(11, 200, c);
            Assert.Equal(new[] { "Sales", "Support" }, ds.Tables["LEVEL1"].Rows.Cast<DataRow>().Select(r => (string)r["LevelName"]));
            Assert.Equal(new[] { 300, 900, 900, 900 }, ds.Tables[0].Rows[0].GetChildRows("LEVEL0LEVEL0QtrHour").Select(r => (int)r["DataSeconds"]));

            // Call types: only the checked ones with an id.
            c = NewCriteria(90, "6/1/2026", "6/2/2026");
            c.CiscoCallTypeList = new List<Criteria.CiscoCallTypeItem> { new Criteria.CiscoCallTypeItem(0, "(All Call Types)") { Checked = true }, new Criteria.CiscoCallTypeItem(302, "Orders") { Checked = true } };
            DataRow orders = Run(90, 1, c).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("Orders", orders["LevelName"]);
            Assert.Equal((int)svc.Sum("Rec", e => (string)e.Attribute("ObjId") == "302"), orders["CallsOffered"]);

            // Service-group activity: the system-event category leaves only the alarms.
            c = NewCriteria(12, "6/1/2026", "6/2/2026");
            c.CategoryItemList.Add(new Criteria.CategoryItem { Name = "System Events", Category = 3, Checked = true });
            DataTable detail = Run(12, 201, c).Tables["LEVEL0ActivityDetail"];
            Assert.Equal(2, detail.Rows.Count);
            Assert.Equal("SERVER_LOST_CONNECTION_TO_SWITCH", detail.Rows[0]["ActivityName"]);
            Assert.Equal("0:02:10", detail.Rows[0]["Duration"]);

            // Life of call: every segment of the calls the agent took part in.
            DataTable loc = Run(4, 102, NewCriteria(4, "6/1/2026", "6/1/2026")).Tables[0];
            Assert.Equal(new[] { "IN_QUEUE", "TALKING", "TRANSFERRED_TO", "TALKING" }, loc.Rows.Cast<DataRow>().Select(r => (string)r["ActivityName"]));
            Assert.Equal("Refund", loc.Rows[3]["WrapUp"]);
        }

        [Fact]
        public void ReportFormatsAreRetrievedInsertedUpdatedAndDuplicateNamesRefused()
        {
            DataUpdate update = new DataUpdate();
            string desc, access, isDefault, isFolder, xml, err = null;
            int user, parent;
            ReportType type;
            Assert.Equal(enmReportFormatReturnCode.Successful, retrieval.GetReportFormatDataForId(svc.Url, 7, 4, out desc, out user, out parent, out access, out type, out isDefault, out isFolder, out xml, out err));
            Assert.Equal(ReportType.HistoricalServiceGroupPerformanceReport, type);
            Assert.Equal("Default|S|1|", desc + "|" + access + "|" + isDefault + "|" + xml);

            int id = -1;
            Assert.Equal(enmReportFormatReturnCode.Successful, update.AddReportFormatData(svc.Url, 7, ref id, "Mine", 7, 0, "P", 2, "0", "0", "<Criteria/>", ref err));
            Assert.Equal(8, id);
            Assert.Equal(enmReportFormatReturnCode.UnsuccessfulDuplicateRptFmt, retrieval.GetReportFormatDataForDupNameCheck(svc.Url, 7, "Mine", 2, ref err));
            Assert.Equal("Template already exists with the name: Mine", err);
            Assert.Equal(enmReportFormatReturnCode.Successful, retrieval.GetReportFormatDataForDupNameCheck(svc.Url, 8, "Mine", 2, ref err));
            int again = -1;
            Assert.Equal(enmReportFormatReturnCode.UnsuccessfulDuplicateRptFmt, update.AddReportFormatData(svc.Url, 7, ref again, "Mine", 7, 0, "P", 2, "0", "0", "", ref err));
            Assert.Equal(-1, again);

            Assert.Equal(enmReportFormatReturnCode.Successful, update.UpdateReportFormatDataForId(svc.Url, 7, id, "Mine", 7, 0, "P", 2, "0", "0", "<Criteria><ReportFormatId>8</ReportFormatId></Criteria>", ref err));
            retrieval.GetReportFormatDataForId(svc.Url, 7, id, out desc, out user, out parent, out access, out type, out isDefault, out isFolder, out xml, out err);
            Assert.Equal("<Criteria><ReportFormatId>8</ReportFormatId></Criteria>", xml);
            Assert.Contains("<ReportFormatId>8</ReportFormatId>", File.ReadAllText(Path.Combine(svc.Folder, "ReportFormats.xml")));
            Assert.Equal(enmReportFormatReturnCode.UnsuccessfulException, retrieval.GetReportFormatDataForId(svc.Url, 7, 99, out desc, out user, out parent, out access, out type, out isDefault, out isFolder, out xml, out err));
        }

        [Fact]
        public void LookupListsComeFromTheAccountData()
        {
            List<AgentSvcGrpList.AgentSvcGroup> sgs = new List<AgentSvcGrpList.AgentSvcGroup>();
            retrieval.GetAgentSGListForAgentId(svc.Url, 7, 101, ref sgs);
            Assert.Equal(new[] { "201 Sales", "202 Support" }, sgs.Select(g => g.ServiceGroupId + " " + g.ServiceGroupName));

            List<ANIDNISGrpList.ANIDNISGroup> groups = new List<ANIDNISGrpList.ANIDNISGroup>();
            retrieval.GetANIDNISSGList(svc.Url, 1, ref groups);
            Assert.Equal(new[] { "Premium", "Local" }, groups.Select(g => g.GroupName));

            List<CiscoCallTypesList.CiscoCallType> types = new List<CiscoCallTypesList.CiscoCallType>();
            retrieval.GetCiscoCallTypesForSwitchNumber(svc.Url, 1, ref types);
            Assert.Equal(new[] { 301, 302 }, types.Select(t => t.CallTypeId));

            List<CustomAgentStatesList.CustomAgentState> states = null;
            DrameTix.AcdSystemType acd = DrameTix.AcdSystemType.UNDEFINED;
            retrieval.GetCustomAgentStatesForObjectsAccount(svc.Url, 102, ref states, ref acd);
            Assert.Equal(DrameTix.AcdSystemType.HIPATH_4000, acd);
            Assert.Equal(new[] { "Break", "Lunch", "Wrap Up" }, states.Select(s => s.CustomStateName));
            Assert.Equal(AgentState.WORK, states[2].CustomStateType);
            Assert.True(states[2].CustomStateDefault);
        }

        [Fact]
        public void LocalReportDataIsReadFromTheSchemaAndDataFilesInTheCurrentFolder()
        {
            string cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = svc.Folder;
                DataSet written = new DataSet("RootDataSet");
                DataTable t = written.Tables.Add("LEVEL0");
                t.Columns.Add("LEVEL0ID", typeof(int));
                t.Columns.Add("TotCallsRec", typeof(int));
                t.Rows.Add(5, 12);
                written.WriteXmlSchema("SGPerformance.xsd");
                written.WriteXml("SGPerformance.xml");

                DataSet read = retrieval.GetHistoricalPerfReport(ReportType.HistoricalServiceGroupPerformanceReport, null, null);
                Assert.Equal(typeof(int), read.Tables["LEVEL0"].Columns["TotCallsRec"].DataType);
                Assert.Equal(12, read.Tables["LEVEL0"].Rows[0]["TotCallsRec"]);
                Assert.Throws<FileNotFoundException>(() => retrieval.GetHistoricalPerfReport(ReportType.HistoricalAgentPerformanceReport, null, null));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
