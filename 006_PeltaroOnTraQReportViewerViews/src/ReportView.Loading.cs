/*
 * Loads a report into this view from one of two sources, chosen by report_open_mode. Dialog and
 * standalone launches read everything from report_run_xpath_doc: header fields, custom agent
 * states, criteria, the dataset and chart templates. Client and scheduler launches fetch the
 * template and dataset through DataRetrieval from web_ref_url. The header fields filled by
 * LoadReportHeaderDataFromXML or by the template call are copied into both m_criteriaView and
 * report_header_object, and those two objects are then sent with the dataset request.
 * LoadCustomStatesFromXML must run before LoadReportData, because it constructs the
 * per-report-type data objects that LoadReportData fills.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Linq;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;

using Infragistics.Documents.Excel;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid.DocumentExport;

using Infragistics.Win.UltraWinChart;

using System.Management;
using DrameTix;

using Peltaro.OnTraQReportViewer.DataService;
using Peltaro.OnTraQReportViewer.Views;

using Peltaro.OnTraQReportInterface;
using static Peltaro.OnTraQReportInterface.Criteria;
using static Peltaro.OnTraQReportInterface.CustomAgentStatesList;

using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes;
using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;

#endregion Using Directives

namespace Peltaro.OnTraqReportViewer.Views
{
    public partial class ReportView : ReportAndChartViewBase,
                                    IUIElementCreationFilter,
                                    IUIElementDrawFilter, IDisposable
    {
        /// <summary>
        /// Reads the first /ReportRun/ReportHeader element and copies each recognised child value
        /// into the matching header field. Names are compared against the strings in
        /// header_nametable, and unrecognised elements are skipped. Integer fields go through
        /// Convert.ToInt32, which throws FormatException on text that is not a whole number, for
        /// example "12a" or an empty value.
        /// </summary>
        private void LoadReportHeaderDataFromXML()
        {
            XPathNodeIterator report_header_nodes =  report_run_xpath_doc.CreateNavigator().Select("/ReportRun/ReportHeader");
            report_header_nodes.MoveNext();
            // SelectDescendants with matchSelf false visits every element below the header at any
            // depth, not only direct children. If a name appears twice, the later value overwrites
            // the earlier one.
            XPathNodeIterator properties = report_header_nodes.Current.SelectDescendants(XPathNodeType.Element, false);
            while (properties.MoveNext())
            {
                if (properties.Current.Name.Equals(header_nametable.ObjectId))
                {
                    object_id = Convert.ToInt32(properties.Current.Value);
                }
                else if (properties.Current.Name.Equals(header_nametable.ObjectName))
                {
                    object_name = properties.Current.Value;
                }
                else if (properties.Current.Name.Equals(header_nametable.RunDateTime))
                {
                    run_date_time = properties.Current.Value;
                }
                else if (properties.Current.Name.Equals(header_nametable.ReportIndex))
                {
                    report_index = Convert.ToInt32(properties.Current.Value);
                }
                else if (properties.Current.Name.Equals(header_nametable.ReportFormatId))
                {
                    report_format_id = Convert.ToInt32(properties.Current.Value);
                }
                else if (properties.Current.Name.Equals(header_nametable.ReportFormatDesc))
                {
                    report_format_desc = properties.Current.Value;
                }
                else if (properties.Current.Name.Equals(header_nametable.UserId))
                {
                    user_id = Convert.ToInt32(properties.Current.Value);
                }
                else if (properties.Current.Name.Equals(header_nametable.ParentReportFormatId))
                {
                    parent_report_format_id = Convert.ToInt32(properties.Current.Value);
                }
                else if (properties.Current.Name.Equals(header_nametable.AccessLevel))
                {
                    access_level = properties.Current.Value;
                }
                else if (properties.Current.Name.Equals(header_nametable.ReportType))
                {
                    // The integer is cast straight to ReportType with no range check. A number
                    // with no named member yields a value that matches no case in LoadReportData,
                    // so no data is loaded for it.
                    report_type = (ReportType) Convert.ToInt32(properties.Current.Value);
                }
                else if (properties.Current.Name.Equals(header_nametable.IsDefault))
                {
                    // is_default, is_folder and version_no stay as raw strings.
                    // CreateReportHeaderObject and CreateCriteriaView pass them on unchanged, and
                    // LoadCriteriaAndRptHdrFromClientArgs uses "0" for both flags when there is no
                    // template.
                    is_default = properties.Current.Value;
                }
                else if (properties.Current.Name.Equals(header_nametable.IsFolder))
                {
                    is_folder = properties.Current.Value;
                }
                else if (properties.Current.Name.Equals(header_nametable.VersionNo))
                {
                    version_no = properties.Current.Value;
                }
            }
        }

        /// <summary>
        /// Builds the custom agent state list and a parallel list of field definitions from the run
        /// XML, then reads the ACD system type. It then recreates every report data object from
        /// those two inputs. Both lists get one entry per CustomAgentState element, in document
        /// order, so index n in each list describes the same state.
        /// </summary>
        private void LoadCustomStatesFromXML()
        {
            // first load any custom states
            List<CustomAgentState> custom_state_list = new List<CustomAgentState>();
            // These definitions are handed to the performance and activity data objects below,
            // while custom_state_list goes to the shared CustomStatesList.
            List<BaseReportLayout.CustomFieldDef> custom_field_defs_list = new List<BaseReportLayout.CustomFieldDef>();
            XPathNavigator custom_agent_states_navigator = report_run_xpath_doc.CreateNavigator();
            XPathNodeIterator custom_state_nodes = custom_agent_states_navigator.Select("/ReportRun/CustomAgentStatesList");
            custom_state_nodes.MoveNext();
            XPathNodeIterator custom_states = custom_state_nodes.Current.SelectDescendants(XPathNodeType.Element, false);
            while (custom_states.MoveNext())
            {
                // Only elements named CustomAgentState produce entries; any other descendant
                // element is passed over.
                if (custom_states.Current.Name.Equals("CustomAgentState"))
                {
                    CustomAgentState custom_state = new CustomAgentState();
                    BaseReportLayout.CustomFieldDef custom_field_def = new BaseReportLayout.CustomFieldDef();
                    // The do-while reads every attribute of the element and dispatches on its
                    // name. Unknown attribute names are ignored, and any property with no
                    // attribute keeps its default value in both objects.
                    custom_states.Current.MoveToFirstAttribute();
                    do
                    {
                        if (custom_states.Current.Name == "CustomStateNumber")
                        {
                            Int32 num = Convert.ToInt32(custom_states.Current.Value);
                            custom_state.CustomStateNumber = num;
                            custom_field_def.StateNumber = num;
                        }
                        else if (custom_states.Current.Name == "CustomStateName")
                        {
                            custom_state.CustomStateName = custom_states.Current.Value;
                            custom_field_def.StateName = custom_states.Current.Value;
                        }
                        else if (custom_states.Current.Name == "CustomStateType")
                        {
                            // Enum.Parse is case-insensitive here, so "idle" and "Idle" parse
                            // alike. A name that is not a member throws ArgumentException, which
                            // nothing in this method catches.
                            AgentState st_type = (AgentState) Enum.Parse(typeof(AgentState), custom_states.Current.Value, true);
                            custom_state.CustomStateType = st_type;
                            custom_field_def.State = st_type;
                        }
                        else if (custom_states.Current.Name == "CustomStateDisplayCategory")
                        {
                            CustomDisplayCategory disp_cat = (CustomDisplayCategory) Enum.Parse(typeof(CustomDisplayCategory), custom_states.Current.Value, true);
                            custom_state.CustomStateDisplayCategory = disp_cat;
                            custom_field_def.DisplayCategory = disp_cat;
                        }
                        else if (custom_states.Current.Name == "CustomStateReportCategory")
                        {
                            CustomCategory cat = (CustomCategory) Enum.Parse(typeof(CustomCategory), custom_states.Current.Value, true);
                            custom_state.CustomStateReportCategory = cat;
                            custom_field_def.ReportCategory = cat;
                        }
                        else if (custom_states.Current.Name == "CustomStateDefault")
                        {
                            // Convert.ToBoolean on a string accepts only "true" or "false" in any
                            // case. A value such as "1" throws FormatException.
                            bool def = Convert.ToBoolean(custom_states.Current.Value);
                            custom_state.CustomStateDefault = def;
                            custom_field_def.StateDefault = def;
                        }
                    } while(custom_states.Current.MoveToNextAttribute());
                    custom_state_list.Add(custom_state);
                    custom_field_defs_list.Add(custom_field_def);
                }
            }
            // The shared list is replaced only when at least one state was read. With zero
            // CustomAgentState elements, whatever CustomStatesList already held stays in place.
            if (custom_state_list.Count > 0)
            {
                CustomStatesList.CustomStatesList = custom_state_list;
            }

            // Avaya is the fallback when the node is absent or its text does not parse. AcdSystem
            // is assigned only on a successful parse, so after a failure it keeps its earlier
            // value while the data objects below are still built with Avaya.
            AcdSystemType acd_system_type = AcdSystemType.Avaya;
            XPathNodeIterator acd_system_nodes = custom_agent_states_navigator.Select("/ReportRun/ACDSystemType");
            acd_system_nodes.MoveNext();
            if (acd_system_nodes.Current.Name == "ACDSystemType")
            {
                // The element's inner text names the system. Because parsing ignores case, "AVAYA"
                // or "avaya" both give AcdSystemType.Avaya. Any parse exception is swallowed,
                // leaving the fallback in place.
                string acd_system_text = acd_system_nodes.Current.InnerXml;
                try
                {
                    acd_system_type = (AcdSystemType) Enum.Parse(typeof(AcdSystemType), acd_system_text, true);
                    AcdSystem = acd_system_type;
                }
                catch (Exception)
                {
                }
            }

            // All the data objects are rebuilt on each call with the same ACD type, and they share
            // the same custom field definition list instance. Any data loaded into the previous
            // objects is dropped.
            agent_perf_data = new AgentPerfData(acd_system_type, custom_field_defs_list);
            sg_perf_data = new SGPerfData(acd_system_type, custom_field_defs_list);
            agent_activity_data = new AgentOrSGActivityData(acd_system_type, custom_field_defs_list, ReportType.HistoricalAgentActivityReport);
            sg_activity_data = new AgentOrSGActivityData(acd_system_type, custom_field_defs_list, ReportType.HistoricalServiceGroupActivityReport);
            // Life-of-call data starts with an empty category array. LoadReportData supplies the
            // selected categories later when it loads from XML.
            life_of_call_data = new AgentOrSGLifeOfCallData(acd_system_type, new string[0]);
            cisco_call_types_data = new CiscoCallTypesPerfData();
        }

        /// <summary>
        /// Prepares criteria and header for a client or scheduler launch and returns the template
        /// service's result code, where 0 means success. A positive report_format_id fetches a
        /// saved template. Otherwise the method sets up a new report owned by the logged-on user.
        /// Only on success does it build the criteria view, which also loads report data, and then
        /// the header object.
        /// </summary>
        private int LoadCriteriaAndRptHdrFromClientArgs()
        {
            int res = 0;
            string err_msg = string.Empty;
            DataRetrieval data_service = new DataRetrieval();

            // report_format_id of 0 or less means there is no saved template to fetch.
            if (report_format_id > 0)
            {
                // The out parameters overwrite the header fields and criteria_xml directly. The
                // returned code is cast to int and compared with 0 below.
                res = (int)data_service.GetReportFormatDataForId( 
                                                        web_ref_url,
                                                        logged_on_user_id,
                                                        report_format_id,
                                                        out report_format_desc,
                                                        out user_id,
                                                        out parent_report_format_id,
                                                        out access_level,
                                                        out report_type,
                                                        out is_default,
                                                        out is_folder,
                                                        out criteria_xml,
                                                        out err_msg); 
                // A loaded template already carries its criteria, so the options panel is
                // collapsed. A new report expands it below so the user can set criteria.
                if (optionsGroupBox.Expanded)
                {
                    optionsGroupBox.Expanded = false;
                    optionsGroupBox.Refresh();
                }
            }
            else
            {
                // An empty criteria_xml later makes CreateCriteriaView build criteria from
                // defaults and derive the groups from the loaded data.
                criteria_xml = String.Empty;
                is_default = "0";
                is_folder = "0";
                user_id = logged_on_user_id;
                res = 0;
                optionsGroupBox.Expanded = true;
                optionsGroupBox.Refresh();
            }

            int success = 0;

            // On failure the scheduler path shows no dialog, since no one is there to dismiss it,
            // and the caller sees the nonzero result. No criteria view or header object is created
            // in that case.
            if (res != success)
            {
                if (report_open_mode != ReportOpenMode.OpenFromScheduler)
                {
                    MessageBox.Show("Template not successfully retrieved.  Reason: \n" + err_msg, "Get Template",  MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // The application's own version number replaces any version_no read earlier. It is
                // set before CreateReportHeaderObject so the header carries it.
                AppSettings my_app = new AppSettings();
                version_no = my_app.VersionNumber;

                CreateCriteriaView();
                CreateReportHeaderObject();
            }

            return res;
        }
         
        /// <summary>
        /// Fills dataSource and report_dataset_XML with the report's data, taken from the run XML
        /// or from the web service depending on report_open_mode. The service branch sends
        /// report_header_object and m_criteriaView.CriteriaObject, so CreateReportHeaderObject and
        /// CreateCriteriaView must have run first. A mode with no case leaves both fields
        /// unchanged.
        /// </summary>
        private void CreateReportDataSourceAndXML()
        {
            switch (report_open_mode)
            {
                case ReportOpenMode.OpenFromDialogMode:
                case ReportOpenMode.OpenFromStandaloneLaunch:
                    {
                        XPathNodeIterator node_iterator = 
                            report_run_xpath_doc.CreateNavigator().Select("/ReportRun/RootDataSet");
                        node_iterator.MoveNext();
                        // The wrapped navigator serves twice. OuterXml gives the dataset text that
                        // ReportDataSet turns into a DataSet, and ReadSubtree gives an
                        // XPathDocument over the same RootDataSet subtree.
                        SerializableXPathNavigator node_nav =
                            new SerializableXPathNavigator(node_iterator.Current);

                        reportDataSet = new ReportDataSet();
                        dataSource = reportDataSet.GetDatasetForString(node_nav.OuterXml);
                        XmlReader reader = node_nav.ReadSubtree();
                        report_dataset_XML = new XPathDocument(reader);
                    }
                    break;
                case ReportOpenMode.OpenFromOTClient:
                case ReportOpenMode.OpenFromScheduler:
                    {
                        string errMessage = string.Empty;
                        DataRetrieval dataServices = new DataRetrieval();
                        ReportViewerDataService.OnTraqReportingWebRef.enmHistoricalPerfReportReturnCode returncode = dataServices.GetHistoricalPerfReport(
                                                                            web_ref_url,
                                                                            logged_on_user_id,
                                                                            report_header_object,
                                                                            m_criteriaView.CriteriaObject,
                                                                            out dataSource,
                                                                            out errMessage);

                        int success = 0;

                        if ((int)returncode != success)
                        {
                            // In scheduler mode a failed call skips the dialog and falls through
                            // to the end of the method. report_dataset_XML is not rebuilt in that
                            // case.
                            if (report_open_mode != ReportOpenMode.OpenFromScheduler)
                            {
                                MessageBox.Show("Report Dataset not successfully retrieved.  Reason: \n" + errMessage, "Get Report Dataset",  MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }
                        else
                        {
                            // A success code with no DataSet returns early and leaves
                            // report_dataset_XML as it was.
                            if (dataSource == null)
                            {
                                return;
                            }
                        
                            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                            xmlWriterSettings.OmitXmlDeclaration = false;
                            // the default WriteXml mode is to write without a schema, which results
                            // in the CDATA elements with nulls not showing up
            
                            StringWriter sw = new StringWriter();
                            XmlWriter xw = System.Xml.XmlWriter.Create(sw, xmlWriterSettings);
                            // Writing with WriteSchema puts the inline schema ahead of the rows.
                            // The XPathDocument built from this string therefore holds both the
                            // schema and the data.
                            dataSource.WriteXml(xw, System.Data.XmlWriteMode.WriteSchema);
            
                            // The serialized text is read back into an XPathDocument, so both open
                            // modes end with report_dataset_XML holding a document of the same
                            // kind.
                            StringReader sr = new StringReader(sw.ToString());
                            report_dataset_XML = new XPathDocument(sr);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces report_header_object with a new Report built from the current header fields.
        /// report_type is stored as its integer value. Fields not yet read or fetched keep their
        /// defaults.
        /// </summary>
        private void CreateReportHeaderObject()
        {
            report_header_object = new Report();
            report_header_object.ObjectId = object_id;
            report_header_object.ObjectName = object_name;
            report_header_object.RunDateTime = run_date_time;
            report_header_object.ReportIndex = report_index;

            report_header_object.ReportFormatId = report_format_id;
            report_header_object.ReportFormatDesc = report_format_desc;
            report_header_object.UserId = user_id;
            report_header_object.ParentReportFormatId = parent_report_format_id;
            report_header_object.AccessLevel = access_level;
            report_header_object.ReportType = (int)report_type;
            report_header_object.IsDefault = is_default;
            report_header_object.IsFolder = is_folder;
            report_header_object.VersionNo = version_no;
        }

        /// <summary>
        /// Creates a new criteria view owned by this report view and copies the template fields
        /// into it. It then loads the criteria and the report data in the order the open mode
        /// needs. Data loading happens inside this method, so the data objects from
        /// LoadCustomStatesFromXML must already exist.
        /// </summary>
        private void CreateCriteriaView()
        {
            m_criteriaView = new CriteriaView(this);
            m_criteriaView.ReportFormatId = report_format_id;
            m_criteriaView.ReportFormatDesc = report_format_desc;
            m_criteriaView.UserId = user_id;
            m_criteriaView.ParentReportFormatId = parent_report_format_id;
            m_criteriaView.AccessLevel = access_level;
            m_criteriaView.ReportType = (int)report_type;
            m_criteriaView.IsDefault = is_default;
            m_criteriaView.IsFolder = is_folder;
            m_criteriaView.AcdSystem = acd_system;

            // Dialog and standalone launches take criteria and data only from the run XML.
            // DisableCtlsForNoConnection is applied after the controls are set.
            switch (report_open_mode) {
                case ReportOpenMode.OpenFromDialogMode:
                case ReportOpenMode.OpenFromStandaloneLaunch:
                    // load criteria from XML
                    m_criteriaView.LoadCriteriaFromXML();
                    // set controls with information from criteria object
                    m_criteriaView.SetControlsFromCriteriaObject();
                    // set to be sure the ctls are correct
                    m_criteriaView.DisableCtlsForNoConnection();
                    // load data from XML
                    LoadReportData();
                    break;
                case ReportOpenMode.OpenFromOTClient:
                case ReportOpenMode.OpenFromScheduler:
                    // With no template text, default criteria lack the report's groups. The data
                    // is loaded first, and the column, data, activity, category and call type
                    // lists are then rebuilt from it.
                    if (criteria_xml == "")
                    {
                        m_criteriaView.CreateCriteriaObjectFromDefaults();
                        // need to load up data for report to set criteria initially
                        LoadReportData();
                        InitializeCriteriaObjColumnAndDataGrpsFromRptData();
                    }
                    else
                    {
                        // load criteria from XML
                        m_criteriaView.LoadCriteriaFromCriteriaXml();
                        // load data from XML
                        LoadReportData();
                        // With a template, the scheduler refreshes column groups from the loaded
                        // performance data. The client path merges in any missing default column
                        // groups or categories.
                        if (report_open_mode == ReportOpenMode.OpenFromScheduler)
                        {
                            UpdateCriteriaObjColumnGrpsFromPerfData();
                        }
                        else // is ReportOpenMode.OpenFromOTClient
                        {
                            UpdateCriteriaObjColumnAndDataGrpsFromDefaults();
                        }
                    }

                    // The controls are set only after the criteria lists are final in both service
                    // branches, so they show the reconciled selections.
                    m_criteriaView.SetControlsFromCriteriaObject();
                    break;
            }
        }

        /// <summary>
        /// Recreates one chart for each ChartTemplate element directly under /ReportRun, in
        /// document order. No matching element means no chart is added. Each template is
        /// deserialized with XmlSerializer and passed to CreateChartFromAdHoc with true.
        /// </summary>
        public void LoadChartsFromXML()
        {
            XPathNodeIterator node_iterator =
                            report_run_xpath_doc.CreateNavigator().Select("/ReportRun/ChartTemplate");
            while (node_iterator.MoveNext())
            {
                SerializableXPathNavigator node_nav = new SerializableXPathNavigator(node_iterator.Current);
                XmlReader reader = node_nav.ReadSubtree();
                XmlSerializerFactory factory = new XmlSerializerFactory();
                // SelFieldItem and SelObjectItem are passed as extra types so the serializer can
                // read those item types inside a ChartTemplate.
                XmlSerializer serializer = factory.CreateSerializer(typeof(ChartTemplate), new Type[] { typeof(ChartTemplate.SelFieldItem),
                                                                                                        typeof(ChartTemplate.SelObjectItem)});
                ChartTemplate template = new ChartTemplate();
                template = (ChartTemplate)serializer.Deserialize(reader);
                CreateChartFromAdHoc(ref template, true);
            }
        }

        /// <summary>
        /// Does the same as LoadChartsFromXML, but reads from the CriteriaXml string under the
        /// /CriteriaAndChartTemplates root and builds each chart with CreateChartFromTemplate. If
        /// CriteriaXml is null, StringReader throws ArgumentNullException.
        /// </summary>
        public void LoadChartsFromCriteriaXml()
        {
            XPathNodeIterator node_iterator = new XPathDocument(new StringReader(CriteriaXml)).CreateNavigator().Select("/CriteriaAndChartTemplates/ChartTemplate");
            while (node_iterator.MoveNext())
            {
                SerializableXPathNavigator node_nav = new SerializableXPathNavigator(node_iterator.Current);
                XmlReader reader = node_nav.ReadSubtree();
                XmlSerializerFactory factory = new XmlSerializerFactory();
                XmlSerializer serializer = factory.CreateSerializer(typeof(ChartTemplate), new Type[] { typeof(ChartTemplate.SelFieldItem),
                                                                                                        typeof(ChartTemplate.SelObjectItem)});
                ChartTemplate template = new ChartTemplate();
                template = (ChartTemplate)serializer.Deserialize(reader);
                CreateChartFromTemplate(ref template);
            }
        }

        /// <summary>
        /// Fills the data object for report_type. From XML it passes descriptor lists built from
        /// the criteria object; from the service it passes the connection arguments. For activity,
        /// life-of-call and Cisco call type reports, it then gives the criteria object default
        /// column and data groups when those lists are empty.
        /// </summary>
        private void LoadReportData()
        {
            switch (report_open_mode)
            {
                case ReportOpenMode.OpenFromDialogMode:
                case ReportOpenMode.OpenFromStandaloneLaunch:
                    {
                        List<BaseReportLayout.ColumnGroupDesc> col_group_desc_list = new List<BaseReportLayout.ColumnGroupDesc>();
                        // In the XML modes, ColumnGroupList must not be null here; foreach over a
                        // null list throws NullReferenceException. Every group is passed, checked
                        // or not.
                        foreach (ColumnGroupItem col_group_item in m_criteriaView.CriteriaObject.ColumnGroupList)
                        {
                            BaseReportLayout.ColumnGroupDesc col_group_desc = new BaseReportLayout.ColumnGroupDesc(col_group_item.ID, col_group_item.Name);
                            col_group_desc_list.Add(col_group_desc);
                        }
                        List<BaseReportLayout.ActivityDesc> act_desc_list = new List<BaseReportLayout.ActivityDesc>();
                        foreach (ActivityItem act_item in m_criteriaView.CriteriaObject.ActivityItemList)
                        {
                            // Only checked activities reach the data loaders, so an unchecked
                            // activity is left out of an activity or life-of-call report.
                            if (act_item.Checked)
                            {
                                BaseReportLayout.ActivityDesc act_desc = new BaseReportLayout.ActivityDesc(act_item.Activity, act_item.Custom, act_item.Name, act_item.Category);
                                act_desc_list.Add(act_desc);
                            }
                        }
                        // The category list stays null except for the two life-of-call types, and
                        // only those two cases call ToArray on it. If the criteria have no
                        // category list, an empty array is passed.
                        List<string> cat_desc_list = null;
                        if (report_type == ReportType.HistoricalAgentLifeOfCallReport || report_type == ReportType.HistoricalServiceGroupLifeOfCallReport)
                        {
                            cat_desc_list = new List<string>();
                            if (m_criteriaView.CriteriaObject.CategoryItemList != null)
                            {
                                foreach (CategoryItem cat_item in m_criteriaView.CriteriaObject.CategoryItemList)
                                {
                                    cat_desc_list.Add(cat_item.Name);
                                }
                            }
                        }
                        // The call type descriptor list is passed empty, with room for 100 entries
                        // preallocated.
                        List<BaseReportLayout.CiscoCallTypeDesc> cct_desc_list = new List<BaseReportLayout.CiscoCallTypeDesc>(100);
                        // A report_type with no case here loads nothing, and the group defaults
                        // below are still applied for the listed types.
                        switch (report_type)
                        {
                            case ReportType.HistoricalAgentPerformanceReport: agent_perf_data.LoadAgentPerfData(col_group_desc_list); break;
                            case ReportType.HistoricalServiceGroupPerformanceReport: sg_perf_data.LoadSGPerfData(col_group_desc_list); break;
                            case ReportType.HistoricalAgentActivityReport: agent_activity_data.LoadActivityData(col_group_desc_list, act_desc_list); break;
                            case ReportType.HistoricalServiceGroupActivityReport: sg_activity_data.LoadActivityData(col_group_desc_list, act_desc_list); break;
                            case ReportType.HistoricalAgentLifeOfCallReport: life_of_call_data.LoadLifeOfCallData(act_desc_list, cat_desc_list.ToArray()); break;
                            case ReportType.HistoricalServiceGroupLifeOfCallReport: life_of_call_data.LoadLifeOfCallData(act_desc_list, cat_desc_list.ToArray()); break;
                            case ReportType.HistoricalCiscoCallTypesReport: cisco_call_types_data.LoadCallTypesPerfData(cct_desc_list); break;
                        }
                    }
                    break;
                case ReportOpenMode.OpenFromOTClient:
                case ReportOpenMode.OpenFromScheduler:
                    switch (report_type)
                    {
                        case ReportType.HistoricalAgentPerformanceReport: agent_perf_data.LoadAgentPerfData(web_ref_url, logged_on_user_id, object_id); break;
                        case ReportType.HistoricalServiceGroupPerformanceReport: sg_perf_data.LoadSGPerfData(web_ref_url, logged_on_user_id); break;
                        case ReportType.HistoricalAgentActivityReport: agent_activity_data.LoadActivityData(); break;
                        case ReportType.HistoricalServiceGroupActivityReport: sg_activity_data.LoadActivityData(); break;
                        case ReportType.HistoricalAgentLifeOfCallReport: life_of_call_data.LoadLifeOfCallData(); break;
                        case ReportType.HistoricalServiceGroupLifeOfCallReport: life_of_call_data.LoadLifeOfCallData(); break;
                        case ReportType.HistoricalCiscoCallTypesReport: cisco_call_types_data.LoadCallTypesPerfData(web_ref_url, object_id); break;
                    }
                    break;
            }
            // Performance reports are excluded. Their column groups are reconciled by
            // UpdateCriteriaObjColumnAndDataGrpsFromDefaults or set by
            // InitializeCriteriaObjColumnAndDataGrpsFromRptData instead.
            if (report_type == ReportType.HistoricalAgentActivityReport ||
                report_type == ReportType.HistoricalServiceGroupActivityReport ||
                report_type == ReportType.HistoricalAgentLifeOfCallReport ||
                report_type == ReportType.HistoricalServiceGroupLifeOfCallReport ||
                report_type == ReportType.HistoricalCiscoCallTypesReport)
            {
                BaseReportLayout my_data = GetReportData();
                // Existing selections are kept. Only a null or empty list is filled, and then
                // every column group the data offers is checked.
                if (m_criteriaView.CriteriaObject.ColumnGroupList == null || m_criteriaView.CriteriaObject.ColumnGroupList.Count == 0)
                {
                    // fill up default column groups for the criteria object
                    m_criteriaView.CriteriaObject.ColumnGroupList = new List<ColumnGroupItem>();
                    foreach (BaseReportLayout.ColumnGroupDesc desc in my_data.ColumnGroupList)
                    {
                        ColumnGroupItem col_group_item = new ColumnGroupItem();
                        col_group_item.ID = desc.ColumnGroupId;
                        col_group_item.Name = desc.ColumnGroupName;
                        col_group_item.Checked = true;
                        m_criteriaView.CriteriaObject.ColumnGroupList.Add(col_group_item);
                    }
                }
                if (m_criteriaView.CriteriaObject.DataGroupList == null || m_criteriaView.CriteriaObject.DataGroupList.Count == 0)
                {
                    // fill up default data groups for the criteria object
                    m_criteriaView.CriteriaObject.DataGroupList = new List<DataGroupItem>();
                    foreach (BaseReportLayout.DataGroupItem data_item in my_data.DataGroupItemList)
                    {
                        DataGroupItem data_group_item_obj = new DataGroupItem();
                        data_group_item_obj.Name = data_item.Name;
                        data_group_item_obj.Checked = true;
                        m_criteriaView.CriteriaObject.DataGroupList.Add(data_group_item_obj);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every selection list on the criteria object with what the loaded report data
        /// offers. Column groups are checked only for ID 0 or override_col_grp_id. For example,
        /// with override_col_grp_id 5 and groups 0, 3 and 5, only 3 starts unchecked; with override
        /// 0, only group 0 is checked. Data groups and categories are all checked, every activity
        /// except number 10000 is checked, and every Cisco call type starts unchecked.
        /// </summary>
        public void InitializeCriteriaObjColumnAndDataGrpsFromRptData()
        {
            // fill up default column groups for the criteria object
            m_criteriaView.CriteriaObject.ColumnGroupList = new List<ColumnGroupItem>();
            BaseReportLayout my_data = GetReportData();
            foreach (BaseReportLayout.ColumnGroupDesc desc in my_data.ColumnGroupList)
            {
                ColumnGroupItem col_group_item = new ColumnGroupItem();
                col_group_item.Name = desc.ColumnGroupName;
                col_group_item.ID = desc.ColumnGroupId;
                if (desc.ColumnGroupId == 0 || desc.ColumnGroupId == override_col_grp_id)
                {
                    col_group_item.Checked = true;
                }
                else
                {
                    col_group_item.Checked = false;
                }
                m_criteriaView.CriteriaObject.ColumnGroupList.Add(col_group_item);
            }
            // fill up default data groups for the criteria object
            m_criteriaView.CriteriaObject.DataGroupList = new List<DataGroupItem>();
            foreach (BaseReportLayout.DataGroupItem data_item in my_data.DataGroupItemList)
            {
                DataGroupItem data_group_item_obj = new DataGroupItem();
                data_group_item_obj.Name = data_item.Name;
                data_group_item_obj.Checked = true;
                m_criteriaView.CriteriaObject.DataGroupList.Add(data_group_item_obj);
            }
            m_criteriaView.CriteriaObject.ActivityItemList = new List<ActivityItem>();
            foreach (BaseReportLayout.ActivityDesc data_item in my_data.ActivityDescList)
            {
                ActivityItem act_item = new ActivityItem();
                act_item.Name = data_item.Name;
                act_item.Activity = data_item.Activity;
                act_item.Category = data_item.Category;
                act_item.Custom = data_item.Custom;
                // An activity whose Activity equals 10000 starts unchecked; all others start
                // checked.
                act_item.Checked = (act_item.Activity == 10000) ? false : true;

                m_criteriaView.CriteriaObject.ActivityItemList.Add(act_item);
            }
            m_criteriaView.CriteriaObject.CategoryItemList = new List<CategoryItem>();
            foreach (BaseReportLayout.CategoryDesc data_item in my_data.CategoryDescList)
            {
                CategoryItem cat_item = new CategoryItem();
                cat_item.Name = data_item.Name;
                cat_item.Category = data_item.Category;
                cat_item.Checked = true;
                m_criteriaView.CriteriaObject.CategoryItemList.Add(cat_item);
            }
            m_criteriaView.CriteriaObject.CiscoCallTypeList = new List<CiscoCallTypeItem>();
            foreach (BaseReportLayout.CiscoCallTypeDesc data_item in my_data.CiscoCallTypeList)
            {
                CiscoCallTypeItem cct_item = new CiscoCallTypeItem();
                cct_item.Name = data_item.Name;
                cct_item.ID = data_item.ID;
                cct_item.Checked = false;
                m_criteriaView.CriteriaObject.CiscoCallTypeList.Add(cct_item);
            }
        }

        /// <summary>
        /// For performance reports, this first drops unchecked column groups from the template's
        /// list. It then appends the groups the data offers that the list lacks. For life-of-call
        /// reports, it replaces the categories with the data's own set, all checked. Other report
        /// types are left unchanged.
        /// </summary>
        public void UpdateCriteriaObjColumnAndDataGrpsFromDefaults()
        {
            if (report_type == ReportType.HistoricalAgentPerformanceReport ||
               report_type == ReportType.HistoricalServiceGroupPerformanceReport)
            {
                // remove any unchecked Column Group items from columngrouplist
                bool all_checked = false;
                // The scan restarts after each removal, because removing from a List during
                // foreach makes the enumerator throw InvalidOperationException. The loop ends once
                // a full pass finds nothing unchecked.
                while (!all_checked)
                {
                    all_checked = true;
                    foreach (ColumnGroupItem item in m_criteriaView.CriteriaObject.ColumnGroupList)
                    {
                        if (!item.Checked)
                        {
                            all_checked = false;
                            m_criteriaView.CriteriaObject.ColumnGroupList.Remove(item);
                            break;
                        }
                    }
                }
                // end removing unchecked items from columngrouplist

                // code for adding the 'Default' column group to template
                BaseReportLayout my_data = GetReportData();
                if (my_data != null)
                {
                    bool removed_default_col_grp = false;
                    if (m_criteriaView.CriteriaObject.ColumnGroupList != null && m_criteriaView.CriteriaObject.ColumnGroupList.Count > 0)
                    {
                        // An override group replaces the template's selection. If the first kept
                        // group was the default (ID 0), it is checked again after the rebuild.
                        // Example: list [0], override 5, data groups 0, 3 and 5 gives 0 checked, 3
                        // unchecked and 5 checked.
                        if (override_col_grp_id > 0)
                        {
                            if (m_criteriaView.CriteriaObject.ColumnGroupList[0].ID == 0)
                            {
                                removed_default_col_grp = true;
                            }
                            m_criteriaView.CriteriaObject.ColumnGroupList.Clear();
                        }
                    }
                    else
                    {
                        m_criteriaView.CriteriaObject.ColumnGroupList = new List<ColumnGroupItem>();
                    }
                    // fill up default column groups for the criteria object
                    foreach (BaseReportLayout.ColumnGroupDesc desc in my_data.ColumnGroupList)
                    {
                        ColumnGroupItem col_group_item = new ColumnGroupItem();
                        col_group_item.Name = desc.ColumnGroupName;
                        col_group_item.ID = desc.ColumnGroupId;
                        // Without an override, newly appended groups are unchecked. Groups the
                        // template already checked stay in the list as they were.
                        if (override_col_grp_id > 0 && desc.ColumnGroupId == override_col_grp_id)
                        {
                            col_group_item.Checked = true;
                        }
                        else if (desc.ColumnGroupId == 0 && removed_default_col_grp)
                        {
                            col_group_item.Checked = true;
                        }
                        else
                        {
                            col_group_item.Checked = false;
                        }
                        // List.Contains uses ColumnGroupItem's equality, so only an item judged
                        // equal to an existing entry is skipped.
                        if (!m_criteriaView.CriteriaObject.ColumnGroupList.Contains(col_group_item))
                        {
                            m_criteriaView.CriteriaObject.ColumnGroupList.Add(col_group_item);
                        }
                    }
                }
            }
            else if (report_type == ReportType.HistoricalAgentLifeOfCallReport ||
                     report_type == ReportType.HistoricalServiceGroupLifeOfCallReport)
            {
                // The as-cast yields null when the data object is not life-of-call data.
                // Categories are replaced only when the data has at least one. CategoryItemList
                // must be non-null before Clear is called on it.
                AgentOrSGLifeOfCallData my_data = (GetReportData() as AgentOrSGLifeOfCallData);
                if (my_data != null && my_data.CategoryDescList.Count > 0)
                {
                    m_criteriaView.CriteriaObject.CategoryItemList.Clear();
                    // fill up default categories for the criteria object
                    foreach (BaseReportLayout.CategoryDesc desc in my_data.CategoryDescList)
                    {
                        CategoryItem cat_item = new CategoryItem();
                        cat_item.Name = desc.Name;
                        cat_item.Category = desc.Category;
                        cat_item.Checked = true;
                        m_criteriaView.CriteriaObject.CategoryItemList.Add(cat_item);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes a column group rename into the saved group column settings. It finds each
        /// settings group with the same ID and, through ReplaceInString, substitutes new_name for
        /// the item's current Name in the group name and in every column name. It must run while
        /// col_grp_item.Name still holds the old name, since that is the text being replaced.
        /// </summary>
        private void UpdateGroupNameForSettings(ColumnGroupItem col_grp_item, string new_name)
        {
            foreach (Group settings_col_grp_item in m_criteriaView.CriteriaObject.GroupColumnSettingsList)
            {
                if (col_grp_item.ID == settings_col_grp_item.ID)
                {
                    settings_col_grp_item.Name = ReplaceInString(settings_col_grp_item.Name, col_grp_item.Name, new_name);
                    foreach (Group.Column settings_col in settings_col_grp_item.Columns)
                    {
                        settings_col.Name = ReplaceInString(settings_col.Name, col_grp_item.Name, new_name);
                    }
                }
            }
        }
    }
}
