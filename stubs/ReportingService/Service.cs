// Stand-in for the reporting web service: the six operations, answered from the data file
// (ReportingData.xml) and the saved report formats (ReportFormats.xml, written back on change).
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ReportViewerDataService.OnTraqReportingWebRef;

namespace ReportingService
{
    public class Service
    {
        readonly DataSet data = new DataSet();
        readonly DataTable formats = new DataTable("ReportFormat");
        readonly string formatsFile;

        public Service(string folder)
        {
            data.ReadXml(Path.Combine(folder, "ReportingData.xml"));
            formatsFile = Path.Combine(folder, "ReportFormats.xml");
            formats.Columns.Add("ReportFormatId", typeof(int));
            foreach (string col in new[] { "ReportFormatDesc", "UserId", "ParentReportFormatId", "AccessLevel", "ReportType", "IsDefault", "IsFolder", "ReportFormatXml" })
                formats.Columns.Add(col, col.EndsWith("Id") || col == "ReportType" ? typeof(int) : typeof(string));
            DataSet store = new DataSet("ReportFormats");
            store.Tables.Add(formats);
            if (File.Exists(formatsFile)) store.ReadXml(formatsFile);
        }

        internal DataRowCollection Rows(string table)
        {
            return data.Tables[table].Rows;
        }

        internal static int Int(DataRow row, string col)
        {
            return row.Table.Columns.Contains(col) && !row.IsNull(col) ? Convert.ToInt32(row[col]) : 0;
        }

        internal DataRow Object(int id)
        {
            return Rows("AcdObject").Cast<DataRow>().FirstOrDefault(r => Int(r, "ObjId") == id);
        }

        // Builds <root><list><item a0="" a1="" .../>...</list></root>; the client reads the
        // attributes by position.
        static string ListXml(string root, string list, string item, string[] attrs, System.Collections.Generic.IEnumerable<string[]> values)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement(root);
                w.WriteStartElement(list);
                foreach (string[] v in values)
                {
                    w.WriteStartElement(item);
                    for (int i = 0; i < attrs.Length; i++) w.WriteAttributeString(attrs[i], v[i]);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        public AgentSGRequest GetServiceGroupsForAgent(AgentSGRequest req)
        {
            req.AgentSvcGroupListXML = ListXml("AgentSvcGrpList", "AgentSGroupList", "AgentSvcGroup", new[] { "ServiceGroupId", "ServiceGroupName" },
                Rows("AgentSG").Cast<DataRow>().Where(r => Int(r, "AgentId") == req.AgentId)
                    .Select(r => new[] { Int(r, "SGId").ToString(), (string)Object(Int(r, "SGId"))["Name"] }));
            req.ReturnCode = enmAgentSGReturnCode.Successful;
            return req;
        }

        public ANIDNIS_SGRequest GetANIDNISGroups(ANIDNIS_SGRequest req)
        {
            req.ANIDNISGroupListXML = ListXml("ANIDNISGrpList", "ANIDNISGroupList", "ANIDNISGroup", new[] { "GroupId", "GroupName" },
                Rows("AniDnisGroup").Cast<DataRow>().Where(r => Int(r, "UserId") == 0 || Int(r, "UserId") == req.LoggedOnUserId)
                    .Select(r => new[] { Int(r, "GroupId").ToString(), (string)r["Name"] }));
            req.ReturnCode = enmANIDNIS_SGReturnCode.Successful;
            return req;
        }

        public CustomAgentStatesRequest GetCustomAgentStatesForAccount(CustomAgentStatesRequest req)
        {
            DataRow obj = Object(req.AcdObjId);
            int account = obj == null ? -1 : Int(obj, "AccountId");
            DataRow acc = Rows("Account").Cast<DataRow>().FirstOrDefault(r => Int(r, "AccountId") == account);
            req.CustomAgentStatesListXML = ListXml("CustomAgentStatesList", "CustomAgentStatesList", "CustomAgentState",
                new[] { "CustomStateNumber", "CustomStateName", "CustomStateType", "CustomStateDefault", "CustomStateReportCategory", "CustomStateDisplayCategory" },
                Rows("CustomState").Cast<DataRow>().Where(r => Int(r, "AccountId") == account)
                    .Select(r => new[] { Int(r, "Number").ToString(), (string)r["Name"], (string)r["Type"], (string)r["IsDefault"], (string)r["ReportCategory"], (string)r["DisplayCategory"] }));
            if (acc == null)
            {
                req.ReturnCode = enmCustomAgentStatesReturnCode.UnsuccessfulException;
                req.ErrorMessage = "No account for object " + req.AcdObjId;
                return req;
            }
            req.AcdSystem = (AcdSystemType)Enum.Parse(typeof(AcdSystemType), (string)acc["AcdSystem"]);
            req.ReturnCode = enmCustomAgentStatesReturnCode.Successful;
            return req;
        }

        public CiscoCallTypesRequest GetCiscoCallTypes(CiscoCallTypesRequest req)
        {
            req.CallTypesListXML = ListXml("CiscoCallTypesList", "CallTypesList", "CiscoCallType", new[] { "CallTypeId", "CallTypeName" },
                Rows("AcdObject").Cast<DataRow>().Where(r => (string)r["Kind"] == "CALLTYPE" && Int(r, "SwitchNo") == req.CiscoSwitchNumber)
                    .Select(r => new[] { Int(r, "ObjId").ToString(), (string)r["Name"] }));
            req.ReturnCode = enmCallTypesReturnCode.Successful;
            return req;
        }

        public HistoricalPerformanceReportResponse GetHistoricalPerformanceReport(HistoricalPerformanceReportRequest req)
        {
            HistoricalPerformanceReportResponse resp = new HistoricalPerformanceReportResponse();
            try
            {
                resp.ReportDataSet = new ReportBuilder(this, req.ReportHeader, req.ReportCriteria).Build();
                resp.ReturnCode = enmHistoricalPerfReportReturnCode.Successful;
            }
            catch (Exception ex)
            {
                resp.ReturnCode = enmHistoricalPerfReportReturnCode.UnsuccessfulException;
                resp.ErrorMessage = ex.Message;
            }
            return resp;
        }

        public ReportFormatRequest ProcessReportFormat(ReportFormatRequest req)
        {
            lock (formats)
            {
                Report rf = req.ReportFormatObject ?? new Report();
                DataRow row = req.RequestMode == enmReportFormatRequestMode.InsertRequest ? null
                    : formats.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["ReportFormatId"] == rf.ReportFormatId);
                // A name is taken when a format the user can see (own or shared) of the same
                // report type carries it.
                DataRow same = formats.Rows.Cast<DataRow>().FirstOrDefault(r => r != row
                    && string.Equals((string)r["ReportFormatDesc"], rf.ReportFormatDesc, StringComparison.OrdinalIgnoreCase)
                    && (int)r["ReportType"] == rf.ReportType
                    && ((int)r["UserId"] == req.LoggedOnUserId || (string)r["AccessLevel"] == "S"));
                req.ReturnCode = enmReportFormatReturnCode.Successful;
                req.ErrorMessage = null;
                switch (req.RequestMode)
                {
                    case enmReportFormatRequestMode.RetrieveRequest:
                        req.ReportFormatObject = new Report();
                        req.ReportFormatXml = "";
                        if (row == null)
                            return Failed(req, enmReportFormatReturnCode.UnsuccessfulException, "No report format with id " + rf.ReportFormatId);
                        req.ReportFormatObject.ReportFormatId = (int)row["ReportFormatId"];
                        req.ReportFormatObject.ReportFormatDesc = (string)row["ReportFormatDesc"];
                        req.ReportFormatObject.UserId = (int)row["UserId"];
                        req.ReportFormatObject.ParentReportFormatId = (int)row["ParentReportFormatId"];
                        req.ReportFormatObject.AccessLevel = (string)row["AccessLevel"];
                        req.ReportFormatObject.ReportType = (int)row["ReportType"];
                        req.ReportFormatObject.IsDefault = (string)row["IsDefault"];
                        req.ReportFormatObject.IsFolder = (string)row["IsFolder"];
                        req.ReportFormatXml = row.IsNull("ReportFormatXml") ? "" : (string)row["ReportFormatXml"];
                        return req;
                    case enmReportFormatRequestMode.RetrieveByNameRequest:
                        if (same != null)
                            return Failed(req, enmReportFormatReturnCode.UnsuccessfulDuplicateRptFmt, "Template already exists with the name: " + rf.ReportFormatDesc);
                        return req;
                    case enmReportFormatRequestMode.InsertRequest:
                        break;
                    default:
                        if (row == null)
                            return Failed(req, enmReportFormatReturnCode.UnsuccessfulException, "No report format with id " + rf.ReportFormatId);
                        break;
                }
                if (same != null)
                    return Failed(req, enmReportFormatReturnCode.UnsuccessfulDuplicateRptFmt, "Template already exists with the name: " + rf.ReportFormatDesc);
                if (row == null)
                {
                    row = formats.NewRow();
                    row["ReportFormatId"] = formats.Rows.Count == 0 ? 1 : formats.Rows.Cast<DataRow>().Max(r => (int)r["ReportFormatId"]) + 1;
                    formats.Rows.Add(row);
                }
                row["ReportFormatDesc"] = rf.ReportFormatDesc;
                row["UserId"] = rf.UserId;
                row["ParentReportFormatId"] = rf.ParentReportFormatId;
                row["AccessLevel"] = rf.AccessLevel;
                row["ReportType"] = rf.ReportType;
                row["IsDefault"] = rf.IsDefault;
                row["IsFolder"] = rf.IsFolder;
                row["ReportFormatXml"] = req.ReportFormatXml ?? "";
                formats.DataSet.WriteXml(formatsFile);
                rf.ObjectId = (int)row["ReportFormatId"];
                rf.ReportFormatId = rf.ObjectId;
                req.ReportFormatObject = rf;
                return req;
            }
        }

        static ReportFormatRequest Failed(ReportFormatRequest req, enmReportFormatReturnCode code, string message)
        {
            req.ReturnCode = code;
            req.ErrorMessage = message;
            return req;
        }
    }
}
