/*
 * Wraps calls to a reporting web service proxy for the report viewer. Each public method builds a
 * new OnTraQReporting client from the URL it is given, fills one request object, makes one
 * synchronous call and copies the response into out or ref parameters and a return code. The
 * methods share no state beyond the logger field, so they can be called in any order. The first
 * GetHistoricalPerfReport overload turns the viewer's Report and Criteria into the proxy's types.
 * The second builds a report from local XML files instead of calling the service, and the lookup
 * methods turn XML strings from the service into lists of interface objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using DrameTix;
using Peltaro.OnTraQReportInterface;
using ReportViewerDataService.OnTraqReportingWebRef;
using ReportViewerCommon;
using OnTraqReportingWebRef = ReportViewerDataService.OnTraqReportingWebRef;
using HistoricalPerformanceReportRequest = ReportViewerDataService.OnTraqReportingWebRef.HistoricalPerformanceReportRequest;
using HistoricalPerformanceReportResponse = ReportViewerDataService.OnTraqReportingWebRef.HistoricalPerformanceReportResponse;
using ReportFormatRequest = ReportViewerDataService.OnTraqReportingWebRef.ReportFormatRequest;
using AgentSGRequest = ReportViewerDataService.OnTraqReportingWebRef.AgentSGRequest;
using ANIDNIS_SGRequest = ReportViewerDataService.OnTraqReportingWebRef.ANIDNIS_SGRequest;
using CustomAgentStatesRequest = ReportViewerDataService.OnTraqReportingWebRef.CustomAgentStatesRequest;
using CiscoCallTypesRequest = ReportViewerDataService.OnTraqReportingWebRef.CiscoCallTypesRequest;
using ReportType = Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType;

namespace Peltaro.OnTraQReportViewer.DataService
{
    public class DataRetrieval
    {
        private DrameTix.TraceMessageLog logger = new DrameTix.TraceMessageLog("DataRetrieval");

        /// <summary>
        /// Copies every header and criteria field from the interface objects onto the proxy's
        /// same-named types, sends the request, and returns the service's return code with the data
        /// set and error text as out values. ReportType decides which item list goes into the
        /// criteria: column groups for the two performance reports, call types for
        /// HistoricalCiscoCallTypesReport, and activities for every other type, with categories
        /// added for four of them. Lists that are not chosen stay unset on the request.
        /// </summary>
        public enmHistoricalPerfReportReturnCode GetHistoricalPerfReport(string WebRefUrl, int LoggedOnUserId,
            Peltaro.OnTraQReportInterface.Report _report_in, Peltaro.OnTraQReportInterface.Criteria _criteria_in, out System.Data.DataSet report_ds, out string ErrorMsg)
        {
            // A new proxy per call means no settings carry over between methods, and the URL alone
            // decides which service instance answers.
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);
            // This call and GetReportFormatDataForId use 1000000, ten times the 100000 given to
            // the name check and the list lookups further down.
            reportingService.Timeout = 1000000;

            HistoricalPerformanceReportRequest ProcessReportRequest = new HistoricalPerformanceReportRequest();
            ProcessReportRequest.ReportHeader = new OnTraqReportingWebRef.Report();
            ProcessReportRequest.ReportHeader.ObjectId = _report_in.ObjectId;
            ProcessReportRequest.ReportHeader.ObjectName = _report_in.ObjectName;
            ProcessReportRequest.ReportHeader.RunDateTime = _report_in.RunDateTime;
            ProcessReportRequest.ReportHeader.ReportIndex = _report_in.ReportIndex;
            ProcessReportRequest.ReportHeader.ReportFormatId = _report_in.ReportFormatId;
            ProcessReportRequest.ReportHeader.ReportFormatDesc = _report_in.ReportFormatDesc;
            ProcessReportRequest.ReportHeader.UserId = _report_in.UserId;
            ProcessReportRequest.ReportHeader.ParentReportFormatId = _report_in.ParentReportFormatId;
            ProcessReportRequest.ReportHeader.AccessLevel = _report_in.AccessLevel;
            ProcessReportRequest.ReportHeader.ReportType = _report_in.ReportType;
            ProcessReportRequest.ReportHeader.IsDefault = _report_in.IsDefault;
            ProcessReportRequest.ReportHeader.IsFolder = _report_in.IsFolder;
            ProcessReportRequest.ReportHeader.VersionNo = _report_in.VersionNo;
            // Scalar criteria fields are copied one to one here, while the item lists are
            // converted item by item further down because their element types differ between the
            // two namespaces.
            ProcessReportRequest.ReportCriteria = new OnTraqReportingWebRef.Criteria();
            ProcessReportRequest.ReportCriteria.ReportFormatId = _criteria_in.ReportFormatId;
            ProcessReportRequest.ReportCriteria.ReportFormatDesc = _criteria_in.ReportFormatDesc;
            ProcessReportRequest.ReportCriteria.UserId = _criteria_in.UserId;
            ProcessReportRequest.ReportCriteria.ParentReportFormatId = _criteria_in.ParentReportFormatId;
            ProcessReportRequest.ReportCriteria.AccessLevel = _criteria_in.AccessLevel;
            ProcessReportRequest.ReportCriteria.ReportType = _criteria_in.ReportType;
            ProcessReportRequest.ReportCriteria.IsDefault = _criteria_in.IsDefault;
            ProcessReportRequest.ReportCriteria.IsFolder = _criteria_in.IsFolder;
            ProcessReportRequest.ReportCriteria.DateSelectionType = _criteria_in.DateSelectionType;
            ProcessReportRequest.ReportCriteria.NLastDaysWeeksMonths = _criteria_in.NLastDaysWeeksMonths;
            ProcessReportRequest.ReportCriteria.NLastUnit = _criteria_in.NLastUnit;
            ProcessReportRequest.ReportCriteria.CurrentUnitType = _criteria_in.CurrentUnitType;
            ProcessReportRequest.ReportCriteria.DateRangeStartDate = _criteria_in.DateRangeStartDate;
            ProcessReportRequest.ReportCriteria.DateRangeEndDate = _criteria_in.DateRangeEndDate;
            ProcessReportRequest.ReportCriteria.TimePerDaysPrimaryNonAll = _criteria_in.TimePerDaysPrimaryNonAll;
            ProcessReportRequest.ReportCriteria.TimePerHoursPrimaryNonAll = _criteria_in.TimePerHoursPrimaryNonAll;
            ProcessReportRequest.ReportCriteria.TimePerHours = _criteria_in.TimePerHours;
            ProcessReportRequest.ReportCriteria.TimePerStartEnd = _criteria_in.TimePerStartEnd;
            ProcessReportRequest.ReportCriteria.TimePerHoursStartTime = _criteria_in.TimePerHoursStartTime;
            ProcessReportRequest.ReportCriteria.TimePerHoursEndTime = _criteria_in.TimePerHoursEndTime;
            ProcessReportRequest.ReportCriteria.ReptDetailQtrHour = _criteria_in.ReptDetailQtrHour;
            ProcessReportRequest.ReportCriteria.ReptDetailHour = _criteria_in.ReptDetailHour;
            ProcessReportRequest.ReportCriteria.ReptDetailDayTotal = _criteria_in.ReptDetailDayTotal;
            ProcessReportRequest.ReportCriteria.ReptDetailWeekOrMoTotal = _criteria_in.ReptDetailWeekOrMoTotal;
            ProcessReportRequest.ReportCriteria.ReptDetlWeekOrMonth = _criteria_in.ReptDetlWeekOrMonth;
            // An UNDEFINED organisation level is never sent and is replaced with
            // ReportOrgLevel.ID, so the service always gets a concrete level. Any other value
            // passes through unchanged.
            if (_criteria_in.ReptDetlOrganizLevel == (int)ReportOrgLevel.UNDEFINED)
            {
                ProcessReportRequest.ReportCriteria.ReptDetlOrganizLevel = (int)ReportOrgLevel.ID;
            }
            else
            {
                ProcessReportRequest.ReportCriteria.ReptDetlOrganizLevel = _criteria_in.ReptDetlOrganizLevel;
            }
            ProcessReportRequest.ReportCriteria.ReptDetlTimeInStateFormat = _criteria_in.ReptDetlTimeInStateFormat;
            if (_criteria_in.ReportType == (int)ReportType.HistoricalAgentPerformanceReport ||
                _criteria_in.ReportType == (int)ReportType.HistoricalServiceGroupPerformanceReport)
            {
                List<OnTraqReportingWebRef.ColumnGroupItem> _trans_clmn_grp_list = new List<ColumnGroupItem>();
                // ColumnGroupList is iterated without a null check, so it must be non-null for
                // these two report types.
                foreach (Peltaro.OnTraQReportInterface.Criteria.ColumnGroupItem cgi in _criteria_in.ColumnGroupList)
                {
                    // Only checked groups are sent, and a group named exactly "Total" is dropped
                    // even when checked. For example, Total (checked), Calls (checked) and Holds
                    // (unchecked) yield a one-item array holding Calls. The compare is
                    // case-sensitive, so "total" would be sent.
                    if (cgi.Name != "Total" && cgi.Checked == true)
                    {
                        OnTraqReportingWebRef.ColumnGroupItem win_clmn_grp_item = new ColumnGroupItem();
                        win_clmn_grp_item.Name = cgi.Name;
                        win_clmn_grp_item.ID = cgi.ID;
                        win_clmn_grp_item.Checked = cgi.Checked;
                        _trans_clmn_grp_list.Add(win_clmn_grp_item);
                    }
                }
                // The filtered list becomes an array because the proxy type exposes the lists as
                // arrays. An all-unchecked input sends an empty array, not null.
                ProcessReportRequest.ReportCriteria.ColumnGroupList = _trans_clmn_grp_list.ToArray();
            }
            else if (_criteria_in.ReportType == (int)ReportType.HistoricalCiscoCallTypesReport)
            {
                //This is the case where we need to send through the calltype list.
                List<OnTraqReportingWebRef.CiscoCallTypeItem> _trans_call_type_list
                    = new List<CiscoCallTypeItem>(100);

                // A null call type list is allowed here and results in an empty array being sent.
                if (_criteria_in.CiscoCallTypeList != null)
                {
                    foreach (Peltaro.OnTraQReportInterface.Criteria.CiscoCallTypeItem cgi in _criteria_in.CiscoCallTypeList)
                    {
                        // An item must be checked and have an ID above zero. A checked item with
                        // ID 0 or below is skipped.
                        if (cgi.Checked == true && cgi.ID > 0)
                        {
                            OnTraqReportingWebRef.CiscoCallTypeItem win_call_type_item = new CiscoCallTypeItem();
                            win_call_type_item.Name = cgi.Name;
                            win_call_type_item.ID = cgi.ID;
                            win_call_type_item.Checked = cgi.Checked;
                            _trans_call_type_list.Add(win_call_type_item);
                        }
                    }
                }

                ProcessReportRequest.ReportCriteria.CiscoCallTypeList = _trans_call_type_list.ToArray();
            }
            else  // if _criteria_in.ReportType != AGENT_GROUP_REPORT or CISCO_CALL_TYPE_ACTIVITY
            {
                //convert the local activity list to internal activity list
                List<OnTraqReportingWebRef.ActivityItem> _trans_activity_list = new List<ActivityItem>();
                // ActivityItemList has no null check, unlike the call type and category lists, so
                // every report type reaching this branch needs a non-null activity list.
                foreach (Peltaro.OnTraQReportInterface.Criteria.ActivityItem ai in _criteria_in.ActivityItemList)
                {
                    //we don't need to send the custom activities with the checked flag set to false!
                    if (ai.Checked == true)
                    {
                        OnTraqReportingWebRef.ActivityItem win_activity_item = new ActivityItem();
                        win_activity_item.Name = ai.Name;
                        win_activity_item.Activity = ai.Activity;
                        win_activity_item.Category = ai.Category;
                        win_activity_item.Custom = ai.Custom;
                        win_activity_item.Checked = ai.Checked;
                        _trans_activity_list.Add(win_activity_item);
                    }
                }

                // Every report type that is neither a performance report nor the call type report
                // gets an activity array here, possibly empty.
                ProcessReportRequest.ReportCriteria.ActivityItemList = _trans_activity_list.ToArray();

                // Categories are added only for these four report types. Any other type in this
                // branch leaves CategoryItemList unset on the request.
                if (_criteria_in.ReportType == (int)ReportType.HistoricalAgentActivityReport ||
                    _criteria_in.ReportType == (int)ReportType.HistoricalServiceGroupActivityReport ||
                    _criteria_in.ReportType == (int)ReportType.INDIVIDUAL_STATE_REPORT ||
                    _criteria_in.ReportType == (int)ReportType.ALL_SVGRP_INDIV_STATE_REPORT)
                {
                    //then we need to process the category item list
                    List<OnTraqReportingWebRef.CategoryItem> _trans_cat_item_list = new List<CategoryItem>();
                    // A null category list yields an empty array rather than an unset one.
                    if (_criteria_in.CategoryItemList != null)
                    {
                        foreach (Peltaro.OnTraQReportInterface.Criteria.CategoryItem ci in _criteria_in.CategoryItemList)
                        {
                            if (ci.Checked == true)
                            {
                                OnTraqReportingWebRef.CategoryItem win_cat_item = new CategoryItem();
                                win_cat_item.Name = ci.Name;
                                win_cat_item.Category = ci.Category;
                                win_cat_item.Checked = ci.Checked;
                                _trans_cat_item_list.Add(win_cat_item);
                            }
                        }
                    }

                    ProcessReportRequest.ReportCriteria.CategoryItemList = _trans_cat_item_list.ToArray();

                }
            }

            // UserID on the request carries the logged-on user and is separate from the UserId
            // values on header and criteria, which are copied from the report itself.
            ProcessReportRequest.UserID = LoggedOnUserId;

            // The call is synchronous and is not wrapped in a try block, so exceptions from the
            // proxy reach the caller, and then the out parameters are never assigned.
            HistoricalPerformanceReportResponse report_response = reportingService.GetHistoricalPerformanceReport(ProcessReportRequest);

            report_ds = report_response.ReportDataSet;
            // The return code and error text come straight from the response. On a non-Successful
            // code the caller has ErrorMsg plus whatever data set the service sent back.
            enmHistoricalPerfReportReturnCode ret_code = report_response.ReturnCode;
            ErrorMsg = report_response.ErrorMessage;

            return ret_code;

        }


        /// <summary>
        /// Builds a DataSet from the .xsd and .xml files in Environment.CurrentDirectory, which is
        /// the process's working directory rather than the executable's folder, so the files must
        /// be present there. The service is not contacted.
        /// </summary>
        public DataSet GetHistoricalPerfReport(
            ReportType _report_type,
            string report_header_xml,
            string criteria_xml)
        {

            DataSet ret_ds = new DataSet();

            string fileSpecXML, fileSpecXSD;

            // Only HistoricalServiceGroupPerformanceReport picks the SGPerformance files; every other report type
            // falls back to the AgentPerformance sample.
            if (_report_type == ReportType.HistoricalServiceGroupPerformanceReport)
            {
                fileSpecXML = Path.Combine(Environment.CurrentDirectory, @"SGPerformance.xml");
                fileSpecXSD = Path.Combine(Environment.CurrentDirectory, @"SGPerformance.xsd");
            }
            else
            {
                fileSpecXML = Path.Combine(Environment.CurrentDirectory, @"AgentPerformance.xml");
                fileSpecXSD = Path.Combine(Environment.CurrentDirectory, @"AgentPerformance.xsd");
            }

            // The schema is read before the data so that ReadXml fills the tables and typed
            // columns the .xsd defines. Without it, ReadXml would infer its own schema with string
            // columns from the XML.
            StreamReader stmReader = new StreamReader(fileSpecXSD);

            ret_ds.ReadXmlSchema(stmReader);
            stmReader.Close();


            // The same variable is reused for the second reader only after the first one has been
            // closed.
            stmReader = new StreamReader(fileSpecXML);
            ret_ds.ReadXml(stmReader);
            stmReader.Close();

            return ret_ds;

        }

        /// <summary>
        /// Fetches one saved report format by id with RetrieveRequest, setting only ReportFormatId
        /// on the request object. The stored fields come back through the out parameters, and
        /// criteriaXml is taken from ReportFormatXml on the response rather than from the report
        /// object.
        /// </summary>
        public enmReportFormatReturnCode GetReportFormatDataForId(string WebRefUrl, int LoggedOnUserId, int ReportFormatId, out string report_format_desc, out int user_id, out int parent_report_format_id, out string access_level, out ReportType report_type, out string is_default, out string is_folder, out string criteriaXml, out string ErrorMsg)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);
            reportingService.Timeout = 1000000;

            ReportFormatRequest rf_req = new ReportFormatRequest();
            rf_req.RequestMode = enmReportFormatRequestMode.RetrieveRequest;
            rf_req.ReportFormatObject = new OnTraqReportingWebRef.Report();
            rf_req.ReportFormatObject.ReportFormatId = ReportFormatId;
            rf_req.LoggedOnUserId = LoggedOnUserId;

            ReportFormatRequest rf_resp = reportingService.ProcessReportFormat(rf_req);

            report_format_desc = rf_resp.ReportFormatObject.ReportFormatDesc;
            user_id = rf_resp.ReportFormatObject.UserId;
            parent_report_format_id = rf_resp.ReportFormatObject.ParentReportFormatId;
            access_level = rf_resp.ReportFormatObject.AccessLevel;
            // The service sends ReportType as an int, and the cast maps it onto ReportType by
            // numeric value without checking that it is a defined member.
            report_type = (ReportType)rf_resp.ReportFormatObject.ReportType;
            is_default = rf_resp.ReportFormatObject.IsDefault;
            is_folder = rf_resp.ReportFormatObject.IsFolder;
            criteriaXml = rf_resp.ReportFormatXml;
            enmReportFormatReturnCode ret_code = rf_resp.ReturnCode;
            ErrorMsg = rf_resp.ErrorMessage;

            return ret_code;

        }

        /// <summary>
        /// Asks the service to look up a format by description and report type with
        /// RetrieveByNameRequest. No report data is copied back, so the caller learns the outcome
        /// only from the return code and ErrorMsg, which is overwritten even if the caller passed
        /// text in.
        /// </summary>
        public enmReportFormatReturnCode GetReportFormatDataForDupNameCheck(string WebRefUrl, int LoggedOnUserId, string report_format_desc, int report_type, ref string ErrorMsg)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);
            reportingService.Timeout = 100000;

            ReportFormatRequest rf_req = new ReportFormatRequest();
            rf_req.RequestMode = enmReportFormatRequestMode.RetrieveByNameRequest;
            rf_req.ReportFormatObject = new OnTraqReportingWebRef.Report();
            rf_req.ReportFormatObject.ReportFormatDesc = report_format_desc;
            rf_req.ReportFormatObject.ReportType = report_type;
            rf_req.LoggedOnUserId = LoggedOnUserId;

            ReportFormatRequest rf_resp = reportingService.ProcessReportFormat(rf_req);

            enmReportFormatReturnCode ret_code = rf_resp.ReturnCode;
            ErrorMsg = rf_resp.ErrorMessage;

            return ret_code;

        }

        #region Added for EWI 2.5 Related Methods
        /// <summary>
        /// Appends the service groups for one agent to the caller's list. The list must be non-null
        /// and is not cleared first, so calling twice with the same list repeats entries.
        /// </summary>
        public void GetAgentSGListForAgentId(string WebRefUrl, int LoggedOnUserId, int AgentId, ref List<AgentSvcGrpList.AgentSvcGroup> _agent_svc_grp_list)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);
            reportingService.Timeout = 100000;

            AgentSGRequest rf_req = new AgentSGRequest();
            rf_req.RequestMode = enmAgentSGRequestMode.RetrieveRequest;
            rf_req.AgentId = AgentId;
            rf_req.LoggedOnUserId = LoggedOnUserId;

            AgentSGRequest rf_resp = reportingService.GetServiceGroupsForAgent(rf_req);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(rf_resp.AgentSvcGroupListXML);
            // The groups arrive as one XML string, and GetElementsByTagName collects AgentSvcGroup
            // elements at any depth. A list with no such elements adds nothing and leaves the
            // caller's list unchanged.
            XmlNodeList xmlAgentSgList = xmlDoc.GetElementsByTagName("AgentSvcGroup");

            AgentSvcGrpList.AgentSvcGroup _agent_svc_grp = null;

            foreach (XmlNode node in xmlAgentSgList)
            {
                // Attributes are read by position, not by name: the first becomes the id and the
                // second the name, so the service's attribute order decides the mapping. Nothing
                // catches a FormatException from a non-numeric id, so one bad node stops the loop
                // and the entries added before it stay in the list.
                int Id = Convert.ToInt32(node.Attributes.Item(0).Value);
                string Name = node.Attributes.Item(1).Value;
                _agent_svc_grp = new Peltaro.OnTraQReportInterface.AgentSvcGrpList.AgentSvcGroup();
                _agent_svc_grp.ServiceGroupId = Id;
                _agent_svc_grp.ServiceGroupName = Name;
                _agent_svc_grp_list.Add(_agent_svc_grp);
            }
        }

        /// <summary>
        /// Follows the same pattern as the agent lookup but for ANIDNIS groups, with no agent
        /// filter. The list must be non-null and is appended to, never cleared.
        /// </summary>
        public void GetANIDNISSGList(string WebRefUrl, int LoggedOnUserId, ref List<ANIDNISGrpList.ANIDNISGroup> _grp_list)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);
            reportingService.Timeout = 100000;

            ANIDNIS_SGRequest rf_req = new ANIDNIS_SGRequest();
            rf_req.RequestMode = enmANIDNIS_SGRequestMode.RetrieveRequest;
            rf_req.LoggedOnUserId = LoggedOnUserId;

            ANIDNIS_SGRequest rf_resp = reportingService.GetANIDNISGroups(rf_req);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(rf_resp.ANIDNISGroupListXML);
            XmlNodeList xmlGrpList = xmlDoc.GetElementsByTagName("ANIDNISGroup");

            ANIDNISGrpList.ANIDNISGroup _anidnis_grp = null;

            foreach (XmlNode node in xmlGrpList)
            {
                // Uses the same positional mapping as above: the first attribute is the group id
                // and the second is the group name.
                int Id = Convert.ToInt32(node.Attributes.Item(0).Value);
                string Name = node.Attributes.Item(1).Value;
                _anidnis_grp = new Peltaro.OnTraQReportInterface.ANIDNISGrpList.ANIDNISGroup();
                _anidnis_grp.GroupId = Id;
                _anidnis_grp.GroupName = Name;
                _grp_list.Add(_anidnis_grp);
            }
        }

        #endregion

        #region Added for EWI 3.0 Related Methods
        /// <summary>
        /// Replaces the caller's custom agent state list with the states for one ACD object and
        /// returns, through _acd_system, the system type the service reports for it. Unlike the
        /// other lookups, a null list is created and a non-null list is cleared, and entries that
        /// fail to parse are skipped instead of aborting the load.
        /// </summary>
        public void GetCustomAgentStatesForObjectsAccount(string WebRefUrl, int AcdObjId, ref List<CustomAgentStatesList.CustomAgentState> _states_list,
        ref DrameTix.AcdSystemType _acd_system)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);
            reportingService.Timeout = 100000;

            CustomAgentStatesRequest calStateReq = new CustomAgentStatesRequest();
            calStateReq.RequestMode = enmCustomAgentStatesRequestMode.RetrieveRequest;
            calStateReq.AcdObjId = AcdObjId;

            CustomAgentStatesRequest calStateResp = reportingService.GetCustomAgentStatesForAccount(calStateReq);

            // Converts the proxy's AcdSystemType to DrameTix.AcdSystemType by member name,
            // ignoring case. A name with no match in the DrameTix enum throws here, before the
            // list is created or cleared.
            _acd_system = (DrameTix.AcdSystemType)Enum.Parse(typeof(DrameTix.AcdSystemType), calStateResp.AcdSystem.ToString(), true);

            if (_states_list == null)
            {
                _states_list = new List<CustomAgentStatesList.CustomAgentState>();
            }
            else
            {
                _states_list.Clear();
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(calStateResp.CustomAgentStatesListXML);
            XmlNodeList xmlStatesList = xmlDoc.GetElementsByTagName("CustomAgentState");

            CustomAgentStatesList.CustomAgentState _cus_state = null;

            foreach (XmlNode node in xmlStatesList)
            {
                // An exception while reading one node, such as a non-numeric number, an unknown
                // enum name or a missing required attribute, drops only that node. Later nodes
                // still load.
                try
                {
                    // The first three attributes are required and read by position as number, name
                    // and AgentState. The state name is matched ignoring case.
                    int CustomStateNumber = Convert.ToInt32(node.Attributes.Item(0).Value);
                    string CustomStateName = node.Attributes.Item(1).Value;
                    AgentState CustomStateType = (AgentState)Enum.Parse(typeof(AgentState), node.Attributes.Item(2).Value, true);
                    // These defaults are kept when the optional fourth to sixth attributes are
                    // absent: false for the default flag and the zero value of each category enum.
                    bool CustomStateDefault = false;
                    CustomCategory CustomStateReportCategory = 0;
                    CustomDisplayCategory CustomStateDisplayCategory = 0;

                    //use these statements to check if we are running agains an old WebService 
                    //which does not populate these attributes i.e. if you are working on an
                    //older version and expecting to use the new WebReference.
                    if (node.Attributes.Count > 3 && node.Attributes.Item(3) != null)
                    {
                        CustomStateDefault = Convert.ToBoolean(node.Attributes.Item(3).Value);
                    }
                    // For example, a node with exactly three attributes skips all three blocks and
                    // is stored with CustomStateDefault false and both categories at 0. A node
                    // with five attributes gets the default flag and the report category, but its
                    // display category stays 0.
                    if (node.Attributes.Count > 4 && node.Attributes.Item(4) != null)
                    {
                        CustomStateReportCategory = (CustomCategory)Enum.Parse(typeof(CustomCategory), node.Attributes.Item(4).Value, true);
                    }
                    if (node.Attributes.Count > 5 && node.Attributes.Item(5) != null)
                    {
                        CustomStateDisplayCategory = (CustomDisplayCategory)Enum.Parse(typeof(CustomDisplayCategory), node.Attributes.Item(5).Value, true);
                    }
                    // The state object is built only after every attribute has parsed, so a
                    // failing node never leaves a half-filled entry in the list.
                    _cus_state = new Peltaro.OnTraQReportInterface.CustomAgentStatesList.CustomAgentState();
                    _cus_state.CustomStateNumber = CustomStateNumber;
                    _cus_state.CustomStateName = CustomStateName;
                    _cus_state.CustomStateType = CustomStateType;
                    _cus_state.CustomStateDefault = CustomStateDefault;
                    _cus_state.CustomStateReportCategory = CustomStateReportCategory;
                    _cus_state.CustomStateDisplayCategory = CustomStateDisplayCategory;
                    _states_list.Add(_cus_state);
                }
                catch
                {
                    //do nothing, we will ignore any custom state numbers which create has some problem
                }
            }
        }
        #endregion

        #region Added for EWI 4.1 Related Methods
        /// <summary>
        /// Appends the call types for one switch number to the caller's list, which must be
        /// non-null and is not cleared. The first attribute is read as the id and the second as the
        /// name. A non-numeric id stops the loop, and the entries added before it stay in the list.
        /// </summary>
        public void GetCiscoCallTypesForSwitchNumber(string WebRefUrl, int SwitchNumber,
            ref List<CiscoCallTypesList.CiscoCallType> _call_type_list)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);
            reportingService.Timeout = 100000;

            CiscoCallTypesRequest callTypesReq = new CiscoCallTypesRequest();
            callTypesReq.RequestMode = enmCallTypesRequestMode.RetrieveRequest;
            callTypesReq.CiscoSwitchNumber = SwitchNumber;

            CiscoCallTypesRequest callTypesResp = reportingService.GetCiscoCallTypes(callTypesReq);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(callTypesResp.CallTypesListXML);
            XmlNodeList xmlCallTypesList = xmlDoc.GetElementsByTagName("CiscoCallType");

            CiscoCallTypesList.CiscoCallType _call_type = null;

            foreach (XmlNode node in xmlCallTypesList)
            {
                int CallTypeId = Convert.ToInt32(node.Attributes.Item(0).Value);
                string CallTypeName = node.Attributes.Item(1).Value;

                _call_type = new Peltaro.OnTraQReportInterface.CiscoCallTypesList.CiscoCallType();
                _call_type.CallTypeId = CallTypeId;
                _call_type.CallTypeName = CallTypeName;
                _call_type_list.Add(_call_type);
            }
        }
        #endregion
    }
}
