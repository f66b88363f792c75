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
using ReportType = Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType;

namespace ReportViewer.Tests
{
    // The reporting-service stand-in on a free 127.0.0.1 port, over a copy of its data.
    public class ReportingServiceFixture : IDisposable
    {
        /// <summary>
        /// A new folder for each fixture, so formats saved by one test class never appear in
        /// another class's copy.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "rvsvc" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        public readonly XDocument Data;
        readonly ReportingService.SoapServer server;

        public ReportingServiceFixture()
        {
            Directory.CreateDirectory(Folder);
            // Copied from the test output folder, so formats the server writes back change only
            // this copy.
            foreach (string f in new[] { "ReportingData.xml", "ReportFormats.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(Folder, f));
            Data = XDocument.Load(Path.Combine(Folder, "ReportingData.xml"));
            // Binding to port 0 lets the system pick a free port. The listener is stopped again so
            // that the server can bind that port itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ReportingService.SoapServer(port, Folder);
            server.Start();
            // Callers get the service's WSDL address under the server's base URL.
            Url = server.Url + "OnTraQReporting/OnTraQReporting.asmx?WSDL";
        }

        // Sum of a measure over the data file's quarter-hour records.
        public double Sum(string measure, Func<XElement, bool> where)
        {
            // Records without the measure attribute count as 0, so a sum over no matching records
            // is 0.
            return Data.Root.Elements("QtrStat").Where(where).Sum(e => (double?)e.Attribute(measure) ?? 0);
        }

        public void Dispose()
        {
            // The server is stopped before the folder is deleted, so no request writes into the
            // folder while it is being removed.
            server.Stop();
            Directory.Delete(Folder, true);
        }
    }

    public class DataServiceTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own DataRetrieval while
        /// sharing the fixture.
        /// </summary>
        readonly DataRetrieval retrieval = new DataRetrieval();

        public DataServiceTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        [Fact]
        public void ReportFormatsAreRetrievedInsertedUpdatedAndDuplicateNamesRefused()
        {
            DataUpdate update = new DataUpdate();
            string desc, access, isDefault, isFolder, xml, err = null;
            int user, parent;
            ReportType type;
            // Format 4 is read as user 7. The joined string checks the description, access level,
            // default flag and the empty criteria XML in one assertion; the empty XML shows as the
            // trailing bar.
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
            // When the insert is refused, the id passed by ref stays at -1.
            Assert.Equal(enmReportFormatReturnCode.UnsuccessfulDuplicateRptFmt, update.AddReportFormatData(svc.Url, 7, ref again, "Mine", 7, 0, "P", 2, "0", "0", "", ref err));
            Assert.Equal(-1, again);

            Assert.Equal(enmReportFormatReturnCode.Successful, update.UpdateReportFormatDataForId(svc.Url, 7, id, "Mine", 7, 0, "P", 2, "0", "0", "<Criteria><ReportFormatId>8</ReportFormatId></Criteria>", ref err));
            retrieval.GetReportFormatDataForId(svc.Url, 7, id, out desc, out user, out parent, out access, out type, out isDefault, out isFolder, out xml, out err);
            Assert.Equal("<Criteria><ReportFormatId>8</ReportFormatId></Criteria>", xml);
            // The update is also written back to the formats file in the fixture folder, not only
            // kept in memory.
            Assert.Contains("<ReportFormatId>8</ReportFormatId>", File.ReadAllText(Path.Combine(svc.Folder, "ReportFormats.xml")));
            // No format has id 99, so retrieval fails instead of returning empty fields.
            Assert.Equal(enmReportFormatReturnCode.UnsuccessfulException, retrieval.GetReportFormatDataForId(svc.Url, 7, 99, out desc, out user, out parent, out access, out type, out isDefault, out isFolder, out xml, out err));
        }

        [Fact]
        public void LookupListsComeFromTheAccountData()
        {
            List<AgentSvcGrpList.AgentSvcGroup> sgs = new List<AgentSvcGrpList.AgentSvcGroup>();
            // Agent 101's service groups come back as id and name pairs, in the order of the list
            // XML.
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
            // states is passed as null and must come back as a filled list. The ACD system comes
            // from the account of object 102.
            retrieval.GetCustomAgentStatesForObjectsAccount(svc.Url, 102, ref states, ref acd);
            Assert.Equal(DrameTix.AcdSystemType.HIPATH_4000, acd);
            Assert.Equal(new[] { "Break", "Lunch", "Wrap Up" }, states.Select(s => s.CustomStateName));
            // The type and default attributes come back typed: the third state's type as
            // AgentState.WORK and its default as true.
            Assert.Equal(AgentState.WORK, states[2].CustomStateType);
            Assert.True(states[2].CustomStateDefault);
        }

        [Fact]
        public void LocalReportDataIsReadFromTheSchemaAndDataFilesInTheCurrentFolder()
        {
            // The current directory is process-wide. That is why it is restored in finally and why
            // the assembly-wide setting stops tests from running in parallel.
            string cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = svc.Folder;
                DataSet written = new DataSet("RootDataSet");
                DataTable t = written.Tables.Add("LEVEL0");
                t.Columns.Add("LEVEL0ID", typeof(int));
                t.Columns.Add("TotCallsRec", typeof(int));
                t.Rows.Add(5, 12);
                // Writing a schema next to the data lets the test check that column types come
                // from the .xsd. Without the schema, DataSet.ReadXml would infer the column as a
                // string.
                written.WriteXmlSchema("SGPerformance.xsd");
                written.WriteXml("SGPerformance.xml");

                DataSet read = retrieval.GetHistoricalPerfReport(ReportType.HistoricalServiceGroupPerformanceReport, null, null);
                Assert.Equal(typeof(int), read.Tables["LEVEL0"].Columns["TotCallsRec"].DataType);
                Assert.Equal(12, read.Tables["LEVEL0"].Rows[0]["TotCallsRec"]);
                // No agent performance files exist in the folder, so that report type fails with
                // FileNotFoundException.
                Assert.Throws<FileNotFoundException>(() => retrieval.GetHistoricalPerfReport(ReportType.HistoricalAgentPerformanceReport, null, null));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
