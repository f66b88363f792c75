/*
 * Shows one saved or freshly run report in an Infragistics grid, with a criteria panel, a
 * right-click menu and attached charts. The constructor stores the grid dock manager and one data
 * container per report family, and GetReportData later picks the container that matches
 * report_type. LoadReport takes one of two paths depending on report_open_mode. Dialog and
 * standalone opens read the header, custom states and charts from XML. Opens from the client build
 * everything from the client arguments and criteria XML. Both paths then display the grid and
 * apply column settings. ReloadReport and ReloadAllReportCharts repeat parts of that sequence
 * later, while LoadReportForScheduler runs the client path without the menu and panel steps. The
 * flags bInitialDisplay and bByPassInitalizeLayout are shared with the grid handlers and are set
 * or cleared around each display.
 */
#region References
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

using Excel = Infragistics.Documents.Excel;
using DocExport = Infragistics.Win.UltraWinGrid.DocumentExport;
using Appearance = Infragistics.Win.Appearance;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;

using Peltaro.OnTraQReportViewer.Views;
using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.XMLReportNameTables;

using DrameTix;
using Peltaro.OnTraQReportInterface;
#endregion

namespace Peltaro.OnTraqReportViewer.Views
{
    public partial class ReportView : ReportAndChartViewBase, 
        Infragistics.Win.IUIElementCreationFilter,
        IUIElementDrawFilter
    {
        #region Class
        #region Events
        /// <summary>
        /// Raised with the current reportname by RaiseReportNameChanged, which ReloadReport calls
        /// after rebuilding the name in client mode.
        /// </summary>
        public event ReportNameHandler ReportNameChanged;

        /// <summary>
        /// Raised by RaiseChartNameChanged with the chart view key, the new template name and the
        /// old template name, in that order.
        /// </summary>
        public event ChartNameHandler ChartNameChanged;
        public event ChartViewHandler ChartViewCreated;        

        public event OpenNewViewFromContextMenuHandler OpenNewReportViewFromContextMenu;
        public event SetUpForPrintFromOTClientHandler SetUpForPrintFromOTClient;
        public event SetUpForExportFromOTClientHandler SetUpForExportFromOTClient;
        /// <summary>
        /// Invoked by ReloadAllReportCharts with this view before the charts are rebuilt from the
        /// criteria XML, so existing chart views can be removed first.
        /// </summary>
        public event RemoveChartViewsHandler RemoveChartsForTemplateRefresh;
        /// <summary>
        /// Invoked by ReloadAllReportCharts after the charts are reloaded, handing this view back
        /// to the listener.
        /// </summary>
        public event SetFocusToReportViewHandler SetFocusToReportView;
        public event ShowLifeOfCallForReportViewHandler ShowLifeOfCallForReportView;
        #endregion Events

        #region Member Variables

        /// <summary>
        /// Set once in the constructor. It selects the load path in LoadReport and ReloadReport,
        /// and whether charts come from the report XML or the criteria XML.
        /// </summary>
        protected OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode report_open_mode;        
        /// <summary>
        /// Set true when LoadCriteriaAndRptHdrFromClientArgs returns non-zero. The data source is
        /// then not built, but display of the grid still proceeds, so callers should read LoadError
        /// afterwards.
        /// </summary>
        protected bool _bLoadError = false;                

        /// <summary>
        /// Composed in LoadReport, ReloadReport and LoadReportForScheduler. For a client open with
        /// object "X" and format "Y", it becomes "X - Y - " followed by the run time text.
        /// </summary>
        private string reportname;
        protected int reportNumber = 0;
        /// <summary>
        /// Stays true until LoadReport has finished the first display; only LoadReport clears it.
        /// </summary>
        protected bool bInitialDisplay = true;                        //Indicates to the grid events to not perform some of the event handlers
        protected ReportDataSet reportDataSet = null;               //Data Set for the Report Viewer
        protected DataSet dataSource = null;                        //Strongly Typed dataset for the dataset being passed to the Report Viewer
        protected int beforeGroupWidth = 0;                         //Width of Left-Side of Band, to be used when Band is collapsing
        protected CriteriaView m_criteriaView = null;                 //Criteria View that can be used on both the Report Form and the Report View
        protected int origSplitterDistance = 0;                     //Report Grid & Options Group Box original location
        protected bool bShrinkingSpltter = false;                   //indicates that the number of rows and columns that the report has will fit in the width and height of the current grid

        protected string otr_file_name;

        protected XPathDocument report_dataset_XML = null;          //Report Dataset in passable/persistable XML Format (used for Report Viewer)
        protected XPathDocument report_run_xpath_doc = null;        //Report Dataset in passable/persistable XML Format  

        protected ReportHeaderNameTable header_nametable = null;
        protected ReportFormatNameTable format_nametable = null;
        protected List<int> firstColWidthByBand = new List<int>(10);
        protected int maxBandWithData = 1;

        protected AgentPerfData agent_perf_data;
        protected SGPerfData sg_perf_data;
        protected AgentOrSGActivityData agent_activity_data;
        protected AgentOrSGActivityData sg_activity_data;
        protected AgentOrSGLifeOfCallData life_of_call_data;
        protected CiscoCallTypesPerfData cisco_call_types_data;

        #region Infragistics Grid Export Member Variables
        protected UltraGridExcelExporter excel_exporter = new UltraGridExcelExporter();
        protected DocExport.UltraGridDocumentExporter doc_exporter = new DocExport.UltraGridDocumentExporter();
        #endregion Infragistics Grid Export Member Variables

        #region Report Printing
        protected string _printerName = string.Empty;
        protected string _exportFile = string.Empty;
        #endregion Report Printing

        #region Menu Tools
        #endregion Menu Tools

        #region Chart Button

        protected string chart_button_msg = string.Empty;

        /// <summary>
        /// ReloadAllReportCharts does anything only while this list holds at least one chart.
        /// </summary>
        protected List<ReportChart> all_chartviews = new List<ReportChart>();
        private ArrayList arlPrevCheckedColGrps = new ArrayList();
        #region Charting Member Variables
        #endregion Charting Member Variables

        #endregion Chart Button
        private CustomAgentStatesList custom_states_list = new CustomAgentStatesList();
        private AcdSystemType acd_system = AcdSystemType.Avaya;

        protected int logged_on_user_id = 0;

        protected string web_ref_url;
        protected string criteria_xml;

        #region XML loading variables
        /// <summary>
        /// Set true by ReloadReport for dialog and standalone opens, then cleared once the grid is
        /// displayed and the criteria settings are reapplied. LoadReport also clears it after its
        /// first display.
        /// </summary>
        protected bool bByPassInitalizeLayout = false;

        //column resizing variables
        protected bool bColumnResizeInProgress = false;

        //program group resizing variables
        protected bool bProgramGroupResizeInProgress = false;

        protected bool bTextElementDrawInProgress = false;

        #endregion XML loading variables

        protected PopupMenuTool theRptViewMenu = null;
        protected string m_chartColName;
        protected string m_chartObjName;
        protected string m_chartStartDate;
        protected string m_chartEndDate;
        protected string m_chartDateHourQtrHourDescr;
        protected bool m_bOverrideFrequencyToHighest = false;

        protected string m_lifeofcallObjName;
        protected string m_lifeofcallStartDate;
        protected string m_lifeofcallEndDate;
        /// <summary>
        /// Maps each column group name to a map of column name to hidden flag. LoadReport only adds
        /// groups that are not yet present, so the first state recorded for a group is kept. A
        /// column name repeated within one group makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, Dictionary<string, bool>> RememberColumnsHiddenInGroup = new  Dictionary<string,Dictionary<string,bool>>();

        protected const int mainform_imageChart = 2;
        /// <summary>
        /// Index into rvw_imageList used for the "Chart Data..." menu item image.
        /// </summary>
        protected const int imageChart = 4;

        // we need to know with what index we stop to add new chart. If a user deletes a chart then index increases with new name.
        // so we just ++ index of object
        protected int lastChartIndexUsed = 0;

        private int object_id;
        /// <summary>
        /// Used, together with report_format_desc and run_date_time, to compose reportname on every
        /// load path.
        /// </summary>
        private string object_name;
        /// <summary>
        /// Written only through OverrideColGrpID, which rejects values below 1.
        /// </summary>
        private int override_col_grp_id;
        private string run_date_time;
        private int report_index;
        private int report_format_id;
        private string report_format_desc;
        private int user_id;
        private int parent_report_format_id;
        private string access_level;
        private OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType report_type;
        private string is_default;
        private string is_folder;
        private string version_no;
        /// <summary>
        /// Used by ReloadReport in client mode, which writes the new run time into it. That path
        /// therefore needs it to be non-null.
        /// </summary>
        private OnTraQReportInterface.Report report_header_object;

        /// <summary>
        /// Names used to refer to data columns. sDateOrTime and sRowDateTime hold the same text.
        /// </summary>
        private const string sLevelName = "LevelName";
        private const string sDateOrTime = "DateHourQtrHour";
        private const string sPerfMonth = "PerfMonth";
        private const string sPerfWeek = "PerfWeek";
        private const string sPerfDate = "PerfDate";
        private const string sActivityDate = "ActivityDate";
        private const string sActivityDetail = "ActivityDetail";
        private const string sDetail = "DetailType";
        private const string sRowDateTime = "DateHourQtrHour";
        private const string sDataSeconds = "DataSeconds";
        private const string sMonthly = "AMonthly";
        private const string sWeekly = "BWeekly";
        private const string sDaily = "CDaily";
        private const string sHourly = "DHourly";
        private const string sQuarterly = "EQuarterly";
        #endregion Member Variables

        #region Properties

        public OnTraQReportInterface.Report ReportHeader
        {
            get { return report_header_object; }
        }

        public string ReportName
        {
            get { return reportname; }
            set { reportname = value; }
        }

        public int LoggedOnUserId
        {
            get { return logged_on_user_id; }
            set { logged_on_user_id = value; }
        }

        public string WebRefUrl
        {
            get { return web_ref_url; }
            set { web_ref_url = value; }
        }

        public List<ReportChart> AllChartViews
        {
            get { return all_chartviews; }
        }

        public int LastChartIndexUsed
        {
            get { return lastChartIndexUsed;  }
            set { lastChartIndexUsed = value; }
        }

        public int ObjectId
        {
            get { return object_id; }
            set { object_id = value; }
        }

        public string ObjectName
        {
            get { return object_name; }
            set { object_name = value; }
        }

        /// <summary>
        /// Only positive values are stored. Assigning 0 or a negative number leaves the previous ID
        /// in place, so the property cannot be reset to 0.
        /// </summary>
        public int OverrideColGrpID
        {
            get { return override_col_grp_id; }
            set
            {
                if( value > 0 )
                    override_col_grp_id = value;                    
            }
        }

        public string RunDateTime
        {
            get { return run_date_time; }
            set { run_date_time = value; }
        }

        public int ReportIndex
        {
            get { return report_index; }
            set { report_index = value; }
        }

        public CriteriaView CriteriaView
        {
            get { return m_criteriaView; }
        }

        public int ReportFormatId
        {
            get { return report_format_id; }
            set { report_format_id = value; }
        }

        public string ReportFormatDesc
        {
            get { return report_format_desc; }
            set { report_format_desc = value; }
        }

        public int UserId
        {
            get { return user_id; }
            set { user_id = value; }
        }

        public int ParentReportFormatId
        {
            get { return parent_report_format_id; }
            set { parent_report_format_id = value; }
        }

        public string AccessLevel
        {
            get { return access_level; }
            set { access_level = value; }
        }

        public OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType ReportType
        {
            get { return report_type; }
            set { report_type = value; }
        }

        public string IsDefault
        {
            get { return is_default; }
            set { is_default = value; }
        }

        public string IsFolder
        {
            get { return is_folder; }
            set { is_folder = value; }
        }

        public string OtrFileName
        {
            get { return otr_file_name; }
            set { otr_file_name = value;  }
        }

        public XPathDocument ReportDatasetXML
        {
            get { return report_dataset_XML; }
            set { report_dataset_XML = value; }
        }

        public XPathDocument ReportRunXPathDoc
        {
            get { return report_run_xpath_doc; }
            set { report_run_xpath_doc = value; }
        }

        public ReportHeaderNameTable HeaderNameTable
        {
            get { return header_nametable; }
            set { header_nametable = value; }
        }

        public ReportFormatNameTable FormatNameTable
        {
            get { return format_nametable; }
            set { format_nametable = value; }
        }

        public UltraGridExcelExporter ExcelExporter
        {
            get { return excel_exporter; }
        }

        public DocExport.UltraGridDocumentExporter DocumentExporter
        {
            get { return doc_exporter; }
        }

        private DrameTix.TraceMessageLog m_oMessageLog = new DrameTix.TraceMessageLog("OnTraQReportViewerLog");

        public UltraGrid ReportGrid
        {
            get { return theReportGrid; }
        }

        public System.Windows.Forms.PrintDialog RptViewerPrintDialog
        {
            get { return rv_printDialog; }
        }

        public string CriteriaXml
        {
            get { return criteria_xml; }
            set { criteria_xml = value; }
        }

        public bool LoadError
        {
            get { return _bLoadError; }
            set { _bLoadError = value; }
        }

        public CustomAgentStatesList CustomStatesList
        {
            get { return custom_states_list; }
            set { custom_states_list = value; }
        }

        public AcdSystemType AcdSystem
        {
            get { return acd_system; }
            set { acd_system = value; }
        }

        public string ExportFile
        {
            get { return _exportFile; }
            set { _exportFile = value; }
        }

        public string PrinterName
        {
            get { return _printerName; }
            set { _printerName = value; }
        }

        public string LifeofCallObject
        {
            get { return m_lifeofcallObjName; }
        }
        /// <summary>
        /// Parses the stored text on every read, using the current culture. It throws if the string
        /// is null or not a valid date, for example before the life-of-call fields have been set.
        /// The end-time property below behaves the same way.
        /// </summary>
        public DateTime LifeofCallStartDateTime
        {
            get { return DateTime.Parse(m_lifeofcallStartDate); }
        }
        public DateTime LifeofCallEndDateTime
        {
            get { return DateTime.Parse(m_lifeofcallEndDate); }
        }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Each data container argument is kept in its own field. Only the one that matches
        /// report_type is returned by GetReportData, so the others may be unused for a given
        /// report.
        /// </summary>
        public ReportView
            (
            Infragistics.Win.UltraWinDock.UltraDockManager DockManager,
            OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode report_open_mode,
            AgentPerfData AgentPerfData,
            SGPerfData SGPerfData,
            AgentOrSGActivityData AgentActivityData,
            AgentOrSGActivityData SGActivityData,
            AgentOrSGLifeOfCallData LifeOfCallData,
            CiscoCallTypesPerfData CiscoCallTypesData
            )
            :
            base(DockManager)
        {
            InitializeComponent();

            this.BorderStyle = BorderStyle.FixedSingle;

            // The grid routes its UI element creation through this control, which implements
            // IUIElementCreationFilter.
            this.theReportGrid.CreationFilter = this;

            // Columns can be dragged to a new position only inside their own group, not across
            // groups.
            this.theReportGrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;

            this.pnlReportGrid.Visible = true;         //ReportGrid Panel is always visible 

            this.optionsGroupBox.HeaderExpandedAppearance.FontData.Bold = DefaultableBoolean.True;

            // The parameter has the same name as the field, so this. is needed to store it.
            this.report_open_mode = report_open_mode;


            this.agent_perf_data = AgentPerfData;
            this.sg_perf_data = SGPerfData;
            this.agent_activity_data = AgentActivityData;
            this.sg_activity_data = SGActivityData;
            this.life_of_call_data = LifeOfCallData;
            this.cisco_call_types_data = CiscoCallTypesData;
        }

        #endregion Constructors

        #region Event Handlers

        public void RaiseReportNameChanged()
        {
            this.ReportNameChanged(this.reportname);
        }

        public void RaiseChartNameChanged(string chartViewKey, string new_chartTemplateName, string old_chartTemplateName)
        {
            this.ChartNameChanged(chartViewKey, new_chartTemplateName, old_chartTemplateName);
        }
        #endregion Event Handlers

        #region Methods
        /// <summary>
        /// Returns the agent,  activity,  life of call,  or call type data....just based on the report type
        /// </summary>
        /// <returns></returns>
        public BaseReportLayout GetReportData()
        {
            // Any report type not listed below leaves this null, so callers must handle a null
            // result. Both life-of-call types share one container; for example,
            // HistoricalAgentLifeOfCallReport and HistoricalServiceGroupLifeOfCallReport both
            // return life_of_call_data.
            BaseReportLayout data_container = null;

            if( report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport )
                data_container = this.sg_perf_data;

            else if( report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport )
                data_container = this.agent_perf_data;

            else if( report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport )
                data_container = this.sg_activity_data;

            else if( report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport )
                data_container = this.agent_activity_data;

            else if( report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport )
                data_container = this.life_of_call_data;

            else if( report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport )
                data_container = this.life_of_call_data;

            else if( report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport )
                data_container = this.cisco_call_types_data;

            return data_container;
        }

        /// <summary>
        /// Rebuilds the grid context menu. The resulting order is chart, print, export, open, then
        /// life of call for performance reports, and print, export, open for all other types. The
        /// separators set below rely on those positions.
        /// </summary>
        private PopupMenuTool BuildRptViewPopupMenu()
        {
            // Clearing first lets LoadReport and ReloadReport both call this and add the same tool
            // keys again into an empty collection.
            ultraToolbarsManager.Tools.Clear();

            PopupMenuTool pop_menu = new PopupMenuTool("rptviewPopup");
            ultraToolbarsManager.Tools.Add(pop_menu);

            // Only the two performance report types get a chart item.
            if(report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport 
                ||
                report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                #region Chart Item in Grid Context Menu
                ButtonTool chart = new ButtonTool("chart");
                Appearance new_chart_appear = new Appearance();
                new_chart_appear.Image = rvw_imageList.Images[imageChart];
                chart.SharedProps.Caption = "Chart Data...";
                chart.SharedProps.AppearancesSmall.Appearance = new_chart_appear;

                ultraToolbarsManager.Tools.Add(chart);

                pop_menu.Tools.AddTool("chart");
                #endregion Chart Item in Grid Context Menu
            }

            ButtonTool button_print = new ButtonTool("print");
            Appearance appear_print = new Appearance();
            // Images 1, 2, 3 and 5 of rvw_imageList are used for print, export, open and life of
            // call; index 4 (imageChart) is used for chart.
            appear_print.Image = rvw_imageList.Images[1];
            button_print.SharedProps.Caption = "Print Report...";
            button_print.SharedProps.AppearancesSmall.Appearance = appear_print;

            ultraToolbarsManager.Tools.Add(button_print);

            pop_menu.Tools.AddTool("print");

            // Only when a chart item was added is index 1 the print item. The separator then sits
            // between chart and the print/export/open block.
            if( (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
                ||
                (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport) )
            {
                pop_menu.Tools[1].InstanceProps.IsFirstInGroup = true;
            }

            ButtonTool button_export = new ButtonTool("export");
            Appearance appear_export = new Appearance();
            appear_export.Image = rvw_imageList.Images[2];
            button_export.SharedProps.Caption = "Export Report...";
            button_export.SharedProps.AppearancesSmall.Appearance = appear_export;

            ultraToolbarsManager.Tools.Add(button_export);

            pop_menu.Tools.AddTool("export");

            ButtonTool button_open = new ButtonTool("open");
            Appearance appear_open = new Appearance();
            appear_open.Image = rvw_imageList.Images[3];
            button_open.SharedProps.Caption = "Open Report...";
            button_open.SharedProps.AppearancesSmall.Appearance = appear_open;

            ultraToolbarsManager.Tools.Add(button_open);

            pop_menu.Tools.AddTool("open");

            // Life of call is offered only when the report was opened from the client and is a
            // performance report.
            if( this.report_open_mode == OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromOTClient )
            {
                if(report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport 
                    ||
                    report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                {
                    #region Life Of Call Item in Grid Context Menu
                    ButtonTool button_lifeOfCall = new ButtonTool("lifeOfCall");
                    Appearance appear_lifeOfCall = new Appearance();
                    appear_lifeOfCall.Image = rvw_imageList.Images[5];
                    button_lifeOfCall.SharedProps.Caption = "Life of Call...";
                    button_lifeOfCall.SharedProps.AppearancesSmall.Appearance = appear_lifeOfCall;

                    ultraToolbarsManager.Tools.Add(button_lifeOfCall);

                    pop_menu.Tools.AddTool("lifeOfCall");
                    #endregion Life Of Call Item in Grid Context Menu

                    // Index 4 is the life-of-call item here, because performance reports always
                    // have the chart item at index 0.
                    pop_menu.Tools[4].InstanceProps.IsFirstInGroup = true;
                }
            }

            return pop_menu;
        }

        /// <summary>
        /// Loads and displays the report the first time. The open mode decides where data and
        /// criteria come from. After that, every mode shares the same display, column-hiding, menu
        /// and chart steps.
        /// </summary>
        public void LoadReport()
        {
            // The original cursor is restored at the end. SuspendLayout delays layout until
            // ResumeLayout is called at the end of this method.
            Cursor cCurrentCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();   // perform load in its current state

            switch( report_open_mode )
            {
                case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromDialogMode:
                case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromStandaloneLaunch:
                    #region Service
                    LoadReportHeaderDataFromXML();
                    LoadCustomStatesFromXML();

                    // The name combines the file name without its directory, the report index and
                    // the header fields. For a file in any folder named a.otr with index 2, it
                    // reads "a.otr - 2   (object - format - run time) Opened: " followed by the
                    // current time.
                    this.reportname = System.IO.Path.GetFileName(otr_file_name) + " - " + report_index.ToString() + "   ("
                        + object_name + " - " + report_format_desc
                        + " - " + run_date_time + ")"
                        + " Opened: " + System.DateTime.Now.ToString();

                    CreateReportDataSourceAndXML();

                    CreateCriteriaView();

                    CreateReportHeaderObject();

                    #endregion Service

                    break;
                    
                case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromOTClient:
                    #region Client

                    // A client open has no saved run time, so the current time is used and the
                    // report index is fixed at 1.
                    run_date_time = System.DateTime.Now.ToString();
                    report_index = 1;

                    // A non-zero result skips the data source build and sets the load error flag.
                    // The grid display below still runs.
                    int iLoadCritProblem = LoadCriteriaAndRptHdrFromClientArgs();

                    if( iLoadCritProblem == 0 )
                    {
                        this.reportname = object_name + " - " + report_format_desc + " - " + run_date_time;

                        CreateReportDataSourceAndXML();
                    }
                    else
                    {
                        _bLoadError = true;
                    }
                    #endregion Client

                    break;
            }

            // The criteria view is placed in the options panel whichever path loaded it.
            this.optionsGroupBoxPanel.Controls.Add(m_criteriaView);

            // Life-of-call reports use the single-level layout and every other listed type uses
            // the multi-level layout. The false argument marks a first load, where ReloadReport
            // passes true. An unlisted type displays nothing.
            if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport )
                this.displayMultiLevelReport(false);
            else if(report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
                this.displayMultiLevelReport(false);
            else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport 
                      || 
                     report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport )
                this.displayMultiLevelReport(false);
            else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                      report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport )
                this.displaySingleLevelReport(false);
            else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport )
                this.displayMultiLevelReport(false);


            // Both flags are cleared only after the display, so the grid handlers behave normally
            // for later user changes.
            this.bInitialDisplay = false;
            this.bByPassInitalizeLayout = false;
            // With no criteria XML, columns are hidden according to the report data. Otherwise the
            // saved criteria drive the grid. A null CriteriaXml fails the == "" test and passes
            // the != "" test, so null is treated like non-empty XML.
            if( this.CriteriaXml == "" )
            {
                this.HideNonDefaultColBasedOnReportData();
            }
            
            if (this.CriteriaXml != "")
            {
                m_criteriaView.ApplySettingsToGridFromCriteriaObj();
            }
            
            

            // The menu is registered in ultraToolbarsManager, so the returned reference is not
            // needed here.
            BuildRptViewPopupMenu();

            // Dialog and standalone opens read charts from the report XML. Client opens load
            // charts only when criteria XML is present.
            switch( report_open_mode )
            {
                case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromDialogMode:
                case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromStandaloneLaunch:

                    LoadChartsFromXML();

                    break;

                case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromOTClient:
                                    
                    if( this.CriteriaXml != "" )
                    {
                        LoadChartsFromCriteriaXml();
                    }

                    break;
            }

            // Records the hidden state of each column in each criteria group the first time that
            // group is seen.
            foreach (Peltaro.OnTraQReportInterface.Criteria.Group grp in m_criteriaView.CriteriaObject.GroupColumnSettingsList)
            {
                if (!RememberColumnsHiddenInGroup.ContainsKey(grp.Name))
                {
                    Dictionary<string, bool> temp = new Dictionary<string, bool>(grp.Columns.Count);
                    foreach (Peltaro.OnTraQReportInterface.Criteria.Group.Column col in grp.Columns)
                    {
                        temp.Add(col.Name, col.Hidden);
                    }
                    RememberColumnsHiddenInGroup.Add(grp.Name, temp);
                }
            }

            // Passing false resumes layout without forcing an immediate layout pass.
            this.ResumeLayout (false);
            this.Cursor = cCurrentCursor;
        }

        /// <summary>
        /// Re-runs or redisplays the report while a splash window is shown. The finally block
        /// always closes the splash and resumes grid layout, even when an error is logged and
        /// rethrown to the caller.
        /// </summary>
        public void ReloadReport()
        {
            Splash splash = new Splash();
            splash.Show();
            splash.LabelText = "     Reloading report.   Please wait...";
            splash.Refresh();

            try
            {
                this.ReportGrid.SuspendLayout();

                switch( report_open_mode )
                {
                    case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromDialogMode:
                    case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromStandaloneLaunch:

                        #region Setting up the criteria object and the replacement header string
                        // Dialog and standalone opens do not fetch data again. The criteria object
                        // is refreshed from the group controls and then from the grid before the
                        // redisplay.
                        this.m_criteriaView.UpdateCriteriaObjFromColAndDataGrpCtls();
                        this.m_criteriaView.LoadCriteriaObjSettingsFromGrid(false);

                        this.bByPassInitalizeLayout = true;
                        #endregion Setting up the criteria object and the replacement header string

                        break;

                    case OnTraqReportViewer.Common.RptViewerTypes.ReportOpenMode.OpenFromOTClient:

                        // Client reloads stamp a new run time on both the field and the header
                        // object, rebuild the name and notify listeners, then rebuild the criteria
                        // from the controls before fetching fresh data.
                        this.run_date_time = DateTime.Now.ToString(); 
                        this.report_header_object.RunDateTime = this.run_date_time;

                        this.reportname = this.object_name + " - " + this.report_format_desc + " - " + this.run_date_time;

                        this.RaiseReportNameChanged();

                        this.m_criteriaView.CreateCriteriaObjectFromControls(false, 0);

                        this.m_criteriaView.LoadCriteriaObjSettingsFromGrid(false);

                        CreateReportDataSourceAndXML();
                        
                        break;
                }

                // Same type-to-layout mapping as LoadReport. Passing true marks this as a reload.
                if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport )
                    this.displayMultiLevelReport(true);
                else if(report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
                    this.displayMultiLevelReport(true);
                else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport )
                    this.displayMultiLevelReport(true);
                else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport)
                    this.displaySingleLevelReport(true);
                else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport )
                    this.displayMultiLevelReport(true);
                else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport )
                    this.displaySingleLevelReport(true);
                else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport )
                    this.displayMultiLevelReport(true);

                BuildRptViewPopupMenu();

                // Saved settings are applied first, then columns are hidden based on the
                // previously checked column groups. Reversing these two steps would let the
                // settings overwrite that hiding.
                this.m_criteriaView.ApplySettingsToGridFromCriteriaObj();
                HideColumnsBasedOnPreviousColGrp();

                this.bByPassInitalizeLayout = false;

                // Returning inside try still runs the finally block, so the splash is closed and
                // layout resumed.
                return;

            }
            catch( Exception e )
            {
                GenerateMessage("ReloadReport", e);
                // The error is logged through GenerateMessage before it is rethrown, so the caller
                // still sees the failure.
                throw (e);
            }
            finally
            {
                splash.Close();

                this.ReportGrid.ResumeLayout(false);
            }
        }
        /// <summary>
        /// Acts only when at least one chart exists and the report was opened from the client; in
        /// every other case it does nothing. Both events it raises must have a handler attached,
        /// because they are invoked without a null check.
        /// </summary>
        public void ReloadAllReportCharts()
        {
            if( all_chartviews != null && all_chartviews.Count > 0 )
            {
                switch( report_open_mode )
                {
                    case RptViewerTypes.ReportOpenMode.OpenFromOTClient:

                        RemoveChartsForTemplateRefresh(this);
                        if( this.CriteriaXml != "" )
                            LoadChartsFromCriteriaXml();

                        this.SetFocusToReportView(this);

                        break;
                }
                
            }
        }

        /// <summary>
        /// Follows the client load path of LoadReport without changing the cursor, adding the
        /// criteria panel, building the popup menu or recording hidden columns. Unlike LoadReport,
        /// it applies the criteria settings without first checking CriteriaXml.
        /// </summary>
        public void LoadReportForScheduler()
        {
            run_date_time = System.DateTime.Now.ToString();
            report_index = 1;

            // A non-zero result sets the load error flag and skips the data source build. Display
            // and settings still run afterwards.
            int iLoadCritProblem = LoadCriteriaAndRptHdrFromClientArgs();

            if( iLoadCritProblem == 0 )
            {
                this.reportname = object_name + " - " + report_format_desc + " - " + run_date_time;

                CreateReportDataSourceAndXML();
            }
            else
            {
                _bLoadError = true;
            }

            if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport )
                this.displayMultiLevelReport(false);
            else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport )
                this.displayMultiLevelReport(false);
            else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport
                || report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport )
                this.displayMultiLevelReport(false);
            else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport
                || report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport )
                this.displaySingleLevelReport(false);
            else if( report_type == OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport )
                this.displayMultiLevelReport(false);

            // The criteria settings are applied unconditionally here, whereas LoadReport applies
            // them only when CriteriaXml is not empty.
            m_criteriaView.ApplySettingsToGridFromCriteriaObj();

            // Charts are loaded only from criteria XML. A null value passes this test, just as in
            // LoadReport.
            if (this.CriteriaXml != "")
            {
                this.LoadChartsFromCriteriaXml();
            }
        }
        #endregion Methods
        #endregion Class
    }
}
