/*
 * Charts report-grid values over time, either several fields of one object (first chart tab) or
 * one field of several objects (second tab). The constructor stores the grid, dataset, criteria
 * and ChartTemplate, builds object and field lookup tables, applies template settings, fills
 * ultraDataSource and binds it to ultraChart1. Loading finds the chosen object's grid row, filters
 * its descendant rows by frequency and date-time range into a ChartData, then writes one
 * data-source row per field or object with one column per date-time key. Axis settings live in the
 * m_ fields and reach the chart through ApplyFormatAxisSettings and LabelHash renderers. Paired ad
 * hoc and template controls mirror each other under the bRedisplayingChart guard.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using Infragistics.Documents.Excel;
using DrameTix;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraQReportInterface;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// One chart view inside a report. The controller's AllChartViews list holds ReportChart
    /// instances, which ChangeChartTemplateName scans to keep template names unique across a
    /// report's charts.
    /// </summary>
    public class ReportChart : ReportAndChartViewBase
    {
        /// <summary>
        /// Only its null test is used here: with no handler attached, the print menu item opens
        /// rc_printDialog and prints directly; with one attached, printing is handed to
        /// controller.RaiseSetupPrintFromOTClientForChart.
        /// </summary>
        public event SetUpForPrintFromOTClientHandler SetUpForPrintFromOTClient;
        protected AgentPerfData agent_perf_data;
        protected SGPerfData sg_perf_data;

        /// <summary>
        /// Grid column key (a PrefixAndColName from tblFields) charted on the objects tab.
        /// AddChartData matches it against grid cell column names, and the field loaders use it to
        /// preselect the matching field.
        /// </summary>
        protected string sel_col_name;

        /// <summary>
        /// Stays false for the whole constructor and turns true at its end. While false, the list
        /// mirroring handlers do nothing, SetChartStyle changes the chart type without redrawing,
        /// and displayChart skips its rollback branch.
        /// </summary>
        protected bool bInitialChartDisplayed;
        /// <summary>
        /// Reentrancy flag set while one handler updates its twin control, so the twin's change
        /// event sees it and does not echo the change back.
        /// </summary>
        protected bool bRedisplayingChart;

        /// <summary>
        /// Rebuilt by SetCustomLabelHash; keys are the names inside the axis ItemFormatString
        /// placeholders and values are the renderer objects the chart calls for each label.
        /// </summary>
        protected System.Collections.Hashtable _AxisLabelHash;

        public UltraChart theChart { get { return ultraChart1; }}
        public System.Windows.Forms.PrintDialog RptChartPrintDialog { get { return rc_printDialog; } }
        protected string _printerName = string.Empty;
        public string PrinterName { get { return _printerName; } set { _printerName = value; } }

        protected int chartIndex;
        /// <summary>
        /// When true, LoadFrequencyDropdown selects the last, coarsest frequency item instead of
        /// the first.
        /// </summary>
        protected bool overrideFrequencyToHighest;
        protected string chartViewKey;
        protected string chartCaption;

        /// <summary>
        /// Template applied at construction and refilled by LoadChartTemplateObjectFromControls;
        /// its TemplateName is also the chart's visible name that ChangeChartTemplateName keeps
        /// unique.
        /// </summary>
        protected ChartTemplate chartTemplate;
        protected string m_chart_title = string.Empty;

        // YAxis
        protected bool m_blnYAutoScale = true;
        // XAxis
        protected bool m_blnXFormat12HrTime = true;
        /// <summary>
        /// Together with m_blnXFormat12HrTime, these x label flags drive CustomXLabelRenderer and
        /// AdjustXAxisExtentForSettings; they start as date plus 12-hour time, month and day only.
        /// </summary>
        protected bool m_blnXLabelFormatDate = true;
        protected bool m_blnXFormatMoDayDate = true;

        protected bool bhyphenEntered;

        public ChartTemplate ChartTemplate { get { return chartTemplate; } set { chartTemplate = value; } }
        public RptViewerTypes.ChartCreationType ChartCreateType { get { return chartCreateType; } set { chartCreateType = value; } }
        public int ChartIndex { get { return chartIndex; } set { chartIndex = value; } }
        public string ChartViewKey { get { return chartViewKey; } set { chartViewKey = value; } }
        public string ChartCaption { get { return chartCaption; } set { chartCaption = value; } }

        /// <summary>
        /// Owning report view, used for the print hand-off, name-change notification and the list
        /// of sibling charts.
        /// </summary>
        protected ReportView controller;
        protected RptViewerTypes.ChartCreationType chartCreateType;

        /// <summary>
        /// In OpenFromScheduler mode no popup menu is built; standalone-launch and dialog modes
        /// disable the template tab.
        /// </summary>
        protected RptViewerTypes.ReportOpenMode report_open_mode;

        /// <summary>
        /// Column picked in objectsField, kept current by objectsField_SelectedIndexChanged; it
        /// becomes sel_col_name only when Apply runs on the objects tab.
        /// </summary>
        protected string hold_sel_col_name;
        /// <summary>
        /// Column shown before the last objects-tab Apply, kept so displayChart can switch back
        /// when the new settings yield no data columns.
        /// </summary>
        protected string temp_sel_col_name;
        protected string object_name;
        /// <summary>
        /// Object picked in fieldsObject; it becomes object_name only when Apply runs on the fields
        /// tab.
        /// </summary>
        protected string hold_object_name;
        /// <summary>
        /// Object shown before the last fields-tab Apply, used by displayChart's rollback.
        /// </summary>
        protected string temp_object_name;
        /// <summary>
        /// Object current when Apply last ran on the objects tab, where the objects loader
        /// overwrites object_name once per checked item; the next fields-tab Apply restores it
        /// first.
        /// </summary>
        protected string prev_object_name;
        /// <summary>
        /// Set by GetObjectIDAndObjectName; stays 0 when no LEVEL table row carries the name.
        /// </summary>
        protected int object_id;
        protected int hold_object_id;
        protected int temp_object_id;
        protected int prev_object_id;
        /// <summary>
        /// Name of the LEVEL table in which GetObjectIDAndObjectName found object_id.
        /// </summary>
        protected string object_level_tablename;
        /// <summary>
        /// Held in the current culture's short date and time formats; the range tests parse these
        /// strings again for every grid row they check.
        /// </summary>
        protected string start_date;
        protected string end_date;
        protected string start_time;
        protected string end_time;
        /// <summary>
        /// Snapshot of the four range strings taken at the start of each accepted
        /// ApplyChartSettings, for displayChart's rollback.
        /// </summary>
        protected string hold_start_date;
        protected string hold_end_date;
        protected string hold_start_time;
        protected string hold_end_time;

        protected RptViewerTypes.CriteriaTypes.ReportType report_type;

        /// <summary>
        /// The report's dataset; its tables named LEVEL0 to LEVEL5 supply object names and ids.
        /// </summary>
        protected DataSet reportview_dataSource;
        /// <summary>
        /// Columns Value (id), Display (name), Level (0 to 5) and Index (row position); backs
        /// fieldsObject and objectsObjects.
        /// </summary>
        protected DataTable tblObjects;
        /// <summary>
        /// Columns IndexNo, DisplayName, SGName, GroupName and PrefixAndColName in that order, so
        /// Row[1] of a bound item is the display text and Row[4] the grid column key; backs
        /// fieldsFields, objectsField and listbxFieldsToChart.
        /// </summary>
        protected DataTable tblFields;

        private Criteria criteria_object;

        /// <summary>
        /// Report grid whose rows and nested child bands CreateChartData walks to collect values.
        /// </summary>
        protected Infragistics.Win.UltraWinGrid.UltraGrid reportview_grid;

        /// <summary>
        /// Frequency deciding which grid detail rows become chart points; set by
        /// LoadFrequencyDropdown and by either frequency combo.
        /// </summary>
        protected TimePerDetailLevel time_per_dtl_lvl;
        /// <summary>
        /// The same constants are added to the frequency combo and matched in
        /// SetTimePeriodDetlLevel, so the text-to-level mapping holds as long as both sides use
        /// them.
        /// </summary>
        const string qtr_hour_desc = "Quarter Hour";
        const string hour_desc = "Hour";
        const string day_total_desc = "Day";
        const string week_total_desc = "Week";
        const string month_total_desc = "Month";

        /// <summary>
        /// Values of the grid's DetailType cell that CreateChartDataFromRow compares to tell a
        /// row's frequency.
        /// </summary>
        const string qtr_hour_col_type = "EQuarterly";
        const string hour_col_type = "DHourly";
        const string day_col_type = "CDaily";
        const string week_col_type = "BWeekly";
        const string month_col_type = "AMonthly";
        const string summary_col_type = "";

        /// <summary>
        /// Right-click menu; stays null in scheduler mode, which ultraChart1_MouseDown checks
        /// before showing it.
        /// </summary>
        protected Infragistics.Win.UltraWinToolbars.PopupMenuTool theChartViewMenu;
        /// <summary>
        /// Picks which axis's settings ApplyFormatAxisSettings writes: title, y label font and y
        /// range go with YAxis, the x label font with XAxis.
        /// </summary>
        protected FormatAxis.XorYAxisFormattedTypes m_XorYAxisFormatted;
        protected FormatAxis.ChartTitleFontSizes m_chart_title_font_size;
        protected bool m_blnBoldChartTitle;
        protected FormatAxis.YLabelTypes m_y_label_type;
        protected FormatAxis.LabelFontSizes m_y_label_font_size;
        protected FormatAxis.LabelFontSizes m_x_label_font_size;
        protected bool m_blnBoldYLabel;
        protected bool m_blnBoldXLabel;
        /// <summary>
        /// Manual y range used when m_blnYAutoScale is false; starts as the chart's automatic range
        /// read at setup.
        /// </summary>
        protected double m_y_label_min_scale;
        protected double m_y_label_max_scale;
        /// <summary>
        /// Only 0 and 1 produce y label text in CustomYLabelRenderer; other values leave labels
        /// empty.
        /// </summary>
        protected int m_y_label_decimals;
        protected bool m_blnXLabelFormatTime;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinChart.UltraChart ultraChart1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox optionsGroup;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        /// <summary>
        /// Holds the chart rows: a Label string column plus one column per date-time key, rebuilt
        /// on each load.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
        private System.Windows.Forms.ComboBox style;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboAdHocFrequency;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox showLegend;
        private System.Windows.Forms.GroupBox chartStyle;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportChart_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportChart_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportChart_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportChart_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList rch_imageList;
        private System.Windows.Forms.PrintDialog rc_printDialog;
        private System.Windows.Forms.Button btnXAxis;
        private System.Windows.Forms.Button btnYAxis;
        private System.Windows.Forms.ComboBox cboFrontChart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gpbLevelsToChart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboOrgLevels;
        private System.Windows.Forms.CheckBox chbNLevelsBelow;
        private System.Windows.Forms.CheckBox chbHighestObject;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTemplateName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gpbFieldsToChart;
        private System.Windows.Forms.CheckedListBox listbxFieldsToChart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox template_style;
        private System.Windows.Forms.CheckBox template_showlegend;
        private System.Windows.Forms.Button btnTemplateXAxis;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnTemplateYAxis;
        private System.Windows.Forms.ComboBox template_frequency;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabAdHocPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabTemplatePage;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabChartTypes;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.CheckedListBox fieldsFields;
        private System.Windows.Forms.ComboBox fieldsObject;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.CheckedListBox objectsObjects;
        private System.Windows.Forms.ComboBox objectsField;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;

        /// <summary>
        /// Builds the whole view in one pass; the step order below matters. ChartColName and
        /// ChartObjName preselect the charted field and object, and ChartStartDate and ChartEndDate
        /// must parse as dates because Convert.ToDateTime throws on anything else.
        /// </summary>
        public ReportChart( ReportView Controller,
                            Infragistics.Win.UltraWinDock.UltraDockManager DockManager,
                            RptViewerTypes.ReportOpenMode ReportOpenMode,
                            RptViewerTypes.ChartCreationType ChartCreateType,
                            bool bApplyTemplateSettings,
                            string ChartViewKey,
                            RptViewerTypes.CriteriaTypes.ReportType ReportType,
                            string ChartColName,
                            string ChartObjName,
                            string ChartStartDate,
                            string ChartEndDate,
                            AgentPerfData AgentPerf_data,
                            SGPerfData SGperf_data,
                            DataSet ReportViewDataSource,
                            Criteria CriteriaObject,
                            Infragistics.Win.UltraWinGrid.UltraGrid theReportGrid,
                            ref ChartTemplate ChartTemplate,
                            int ChartIndex,
                            bool OverrideFrequencyToHighest )
            :base(DockManager)
        {
            // Must run first, since every later step reads or sets child controls.
            InitializeComponent();

            // The wait cursor is swapped back at the end of the constructor.
            System.Windows.Forms.Cursor hold_cursor = Cursor;
            Cursor = Cursors.WaitCursor;
            controller = Controller;
            report_open_mode = ReportOpenMode;
            // The right-click menu is built only when the view is not opened in OpenFromScheduler mode.
            // Otherwise theChartViewMenu stays null and right-click does nothing.
            if (report_open_mode != RptViewerTypes.ReportOpenMode.OpenFromScheduler)
            {
                BuildChartMenuTools();
            }
             
            // The options panel starts collapsed so the chart fills the view.
            optionsGroup.Expanded = false;
            
            chartCreateType = ChartCreateType;
            chartViewKey = ChartViewKey;
            report_type = ReportType;
            sel_col_name = ChartColName;
            object_name = ChartObjName;
            start_date = ChartStartDate;
            end_date = ChartEndDate;

            agent_perf_data = AgentPerf_data;
            sg_perf_data = SGperf_data;

            reportview_dataSource = ReportViewDataSource;
            criteria_object = CriteriaObject;
            reportview_grid = theReportGrid;
            chartTemplate = ChartTemplate;
            chartIndex = ChartIndex;
            overrideFrequencyToHighest = OverrideFrequencyToHighest;
            
            // Fills tblObjects, tblFields and the ad hoc combos; the next call reads tblFields and
            // cboAdHocFrequency, so these two calls must stay in this order.
            InitializeChartSettingControls();
            InitializeChartTemplateCtlsFromDefaults();

            // Each branch applies the stored settings, then runs ApplyFormatAxisSettings once per
            // axis because a call formats only the axis in m_XorYAxisFormatted; XAxis stays
            // selected afterwards.
            if (bApplyTemplateSettings)
            {
                if (chartCreateType == RptViewerTypes.ChartCreationType.CreatedFromAdHoc)
                {
                    // The ad hoc path checks stored indexes against item counts before using them.
                    ApplyAdHocChartTemplateSettingsToControls();
                    m_XorYAxisFormatted = FormatAxis.XorYAxisFormattedTypes.YAxis;
                    ApplyFormatAxisSettings();
                    m_XorYAxisFormatted = FormatAxis.XorYAxisFormattedTypes.XAxis;
                    ApplyFormatAxisSettings();
                }
                else
                {
                    // The template path also checks objects by organization level and selects the
                    // front tab; errors inside it are swallowed.
                    ApplyTemplateChartTemplateSettingsToControls();
                    m_XorYAxisFormatted = FormatAxis.XorYAxisFormattedTypes.YAxis;
                    ApplyFormatAxisSettings();
                    m_XorYAxisFormatted = FormatAxis.XorYAxisFormattedTypes.XAxis;
                    ApplyFormatAxisSettings();
                }
            }
            else
            {
                // Without template settings only the name box is filled from the template.
                txtTemplateName.Text = chartTemplate.TemplateName;
            }

            // Ad hoc charts always open on the fields chart; template charts load whichever chart
            // FrontChartSelIndex names.
            if (chartCreateType == RptViewerTypes.ChartCreationType.CreatedFromAdHoc)
            {
                LoadDataSourceForFieldsChart();
            }
            else
            {
                if (chartTemplate.FrontChartSelIndex == (int)ChartFrontType.FieldsChart)
                    LoadDataSourceForFieldsChart();
                else
                    LoadDataSourceForObjectsChart();
            }

            // First display; bInitialChartDisplayed is still false, so an empty result does not
            // trigger rollback.
            displayChart();

            // Let's add this here since binding with the selected styles before the Apply wasn't working for this.
            if (chartCreateType == RptViewerTypes.ChartCreationType.CreatedFromTemplate && chartTemplate.FrontChartSelIndex == (int)ChartFrontType.ObjectsChart)
            {
                // Runs a full Apply for template objects charts: validates the dates and reloads
                // from the selected tab, which ApplyTemplateChartTemplateSettingsToControls set to
                // the objects tab.
                ApplyChartSettings();
            }

            if (chartCreateType == RptViewerTypes.ChartCreationType.CreatedFromTemplate)
            {
                // Reinstalls the custom label renderers after template settings have been applied.
                SetCustomLabelHash();
            }

            // From here on, style changes redraw and the field list handlers mirror checks.
            bInitialChartDisplayed = true;

            Cursor = hold_cursor;
        }
        
        /// <summary>
        /// Builds the popup with three button tools. The keys format_y_axis, format_x_axis and
        /// print must match the strings in ultraToolbarsManager_ToolClick; the images come from
        /// rch_imageList slots 0, 1 and 2.
        /// </summary>
        private void BuildChartMenuTools()
        {
            // Chart Right Click Menu
            theChartViewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("chartviewPopup");
            // Tools are registered with the manager first; AddTool then places each one in the
            // menu by key.
            ultraToolbarsManager.Tools.Add(theChartViewMenu);

            // format_yaxis
            Infragistics.Win.UltraWinToolbars.ButtonTool format_y_axisTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("format_y_axis");
            Infragistics.Win.Appearance format_y_axisImageAppearance = new Infragistics.Win.Appearance();
            format_y_axisImageAppearance.Image = rch_imageList.Images[0];
            format_y_axisTool.SharedProps.Caption = "Format Y Axis...";
            format_y_axisTool.SharedProps.AppearancesSmall.Appearance = format_y_axisImageAppearance;
            ultraToolbarsManager.Tools.Add(format_y_axisTool);
            theChartViewMenu.Tools.AddTool("format_y_axis");

            // format_xaxis
            Infragistics.Win.UltraWinToolbars.ButtonTool format_x_axisTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("format_x_axis");
            Infragistics.Win.Appearance format_x_axisImageAppearance = new Infragistics.Win.Appearance();
            format_x_axisImageAppearance.Image = rch_imageList.Images[1];
            format_x_axisTool.SharedProps.Caption = "Format X Axis...";
            format_x_axisTool.SharedProps.AppearancesSmall.Appearance = format_x_axisImageAppearance;
            ultraToolbarsManager.Tools.Add(format_x_axisTool);
            theChartViewMenu.Tools.AddTool("format_x_axis");

            // print
            ButtonTool printChartTool = new ButtonTool("print");
            Infragistics.Win.Appearance printImageAppearance = new Infragistics.Win.Appearance();
            printImageAppearance.Image = rch_imageList.Images[2];
            printChartTool.SharedProps.Caption = "Print Chart...";
            printChartTool.SharedProps.AppearancesSmall.Appearance = printImageAppearance;
            ultraToolbarsManager.Tools.Add(printChartTool);
            theChartViewMenu.Tools.AddTool("print");
            // Make this a group by itself.
            theChartViewMenu.Tools[2].InstanceProps.IsFirstInGroup = true;
        }
        
        /// <summary>
        /// Prepares the ad hoc controls and chart defaults. tblObjects is built before
        /// objectsObjects and tblFields before objectsField because each later loader reads the
        /// table the earlier one made; LoadFrequencyDropdown sets time_per_dtl_lvl, which the x
        /// label time flag then follows.
        /// </summary>
        private void InitializeChartSettingControls()
        {
            // Relabels the tabs for the two report types named here; any other type keeps the
            // built-in texts.
            if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                tabChartTypes.Tabs[0].ToolTipText = "Plots one or more fields of any Service Grp or Service Grp Pool across time.";
                label10.Text = "SvcGrp/Pool";
                tabChartTypes.Tabs[1].Text = "Service Groups Chart";
                tabChartTypes.Tabs[1].ToolTipText = "Plots any field of one or more Service Grps or Service Grp Pools across time.";
                label16.Text = "SvcGrps/Pools";
            }
            else if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
            {
                tabChartTypes.Tabs[0].ToolTipText = "Plots one or more fields of any Agent or Agent Team across time.";
                label10.Text = "Agent/Team";
                tabChartTypes.Tabs[1].Text = "Agents Chart";
                tabChartTypes.Tabs[1].ToolTipText = "Plots any field of one or more Agents or Agent Teams across time.";
                label16.Text = "Agents/Teams";
            }

            LoadFieldsObjectDropdown();
            LoadFieldsFieldsCheckedListBox();

            LoadObjectsFieldDropdown();
            LoadObjectsObjectsCheckedListBox();

            LoadFrequencyDropdown();

            // X labels show time by default only for quarter-hour and hour data; day and coarser
            // frequencies default to dates only.
            if (time_per_dtl_lvl == TimePerDetailLevel.QtrHour ||
                time_per_dtl_lvl == TimePerDetailLevel.Hour)
            {
                m_blnXLabelFormatTime = true;
            }
            else
            {
                m_blnXLabelFormatTime = false;
            }

            // CustomSkin makes the chart take series colors from the palette set next.
            this.ultraChart1.ColorModel.ModelStyle = ColorModels.CustomSkin;

            SetDefaultPieChartColor();

            // Convert.ToDateTime throws FormatException when the passed start or end date string
            // is not a date.
            dateTimePicker1.Value = Convert.ToDateTime(start_date);
            dateTimePicker2.Value = Convert.ToDateTime(end_date);
            // The time pickers default to the whole day, so no quarter-hour or hour row is
            // excluded by time.
            dateTimePicker3.Value = Convert.ToDateTime("12:00 AM");
            dateTimePicker4.Value = Convert.ToDateTime("11:59 PM");

            // Stored as short time strings; IsTimeIncludedInStartAndEndDatesAndTimes parses them
            // back.
            start_time = dateTimePicker3.Value.ToShortTimeString();
            end_time = dateTimePicker4.Value.ToShortTimeString();

            // The style combo is sorted, and its sorted item order matches ChartingStyle, so index
            // 2 is Line. Setting it fires style_SelectedIndexChanged, which sets the chart type
            // without redrawing and mirrors the choice to template_style.
            style.SelectedIndex = (int)ChartingStyle.LineStyle;

            // The left title carries m_chart_title, turned 90 degrees and centred along the y
            // axis.
            this.ultraChart1.TitleLeft.Visible = true;
            this.ultraChart1.TitleLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraChart1.TitleLeft.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
            this.ultraChart1.TitleLeft.OrientationAngle = 90;
            this.ultraChart1.TitleLeft.HorizontalAlign = (StringAlignment)(Enum.Parse(typeof(StringAlignment), "Center"));

            // Starts automatic and records the current range as the manual defaults offered by the
            // FormatAxis dialog.
            this.ultraChart1.Axis.Y.RangeType = AxisRangeType.Automatic;
            m_y_label_min_scale = this.ultraChart1.Axis.Y.RangeMin;
            m_y_label_max_scale = this.ultraChart1.Axis.Y.RangeMax;

            SetCustomLabelHash();
        }

        /// <summary>
        /// Fifteen fixed colors used in series order under the CustomSkin color model.
        /// </summary>
        private void SetDefaultPieChartColor()
        {
            this.ultraChart1.ColorModel.CustomPalette = new Color[] 
                        {   Color.Blue, Color.Orange,  Color.Yellow,   
                            Color.Green, Color.Turquoise, Color.Red,
                            Color.Violet, Color.Olive, Color.DarkMagenta,
                            Color.Brown, Color.Salmon, Color.PowderBlue,
                            Color.SlateGray, Color.Indigo, Color.YellowGreen
                         };
        }
        
        /// <summary>
        /// Fills the template tab from the ad hoc settings: listbxFieldsToChart gets the same field
        /// list, template_frequency the same items and selection, plus front-chart and level
        /// defaults. It needs tblFields and cboAdHocFrequency already filled.
        /// </summary>
        private void InitializeChartTemplateCtlsFromDefaults()
        {                       
            // Unsorted and filled from tblFields in row order, like fieldsFields, so both lists
            // share item indexes; both ItemCheck handlers and the template loaders rely on that.
            listbxFieldsToChart.Sorted = false;
            foreach (DataRow theRow in tblFields.Rows)
            {
                listbxFieldsToChart.Items.Add((string)theRow["DisplayName"], (string)theRow["PrefixAndColName"] == sel_col_name);
            }
            // Also checks any field already checked on the ad hoc list, matched by display text.
            foreach (string itemChecked in fieldsFields.CheckedItems)
            {                  
                for (int i = 0; i < listbxFieldsToChart.Items.Count; i++)
                {
                    if (listbxFieldsToChart.Items[i].ToString() == itemChecked.ToString())
                    {
                        listbxFieldsToChart.SetItemChecked(i, true);
                    }
                }
            }

            // Copies the frequency items; selecting the same index fires
            // template_frequency_SelectedIndexChanged, which sets time_per_dtl_lvl to the same
            // level again.
            for (int i = 0; i < cboAdHocFrequency.Items.Count; i++)
            {
                template_frequency.Items.Add(cboAdHocFrequency.Items[i]);
            }
            template_frequency.SelectedIndex = cboAdHocFrequency.SelectedIndex;

            this.toolTip1.SetToolTip(this.template_frequency, "Frequency options shown are limited to those selected in the report.");

            LoadFrontChartDropdown();

            // Index 1 is the "1" entry, so one level below is the default depth.
            cboOrgLevels.SelectedIndex = 1;
            
            // Template saving is blocked for a default criteria set ("1") and for standalone and
            // dialog open modes.
            if (criteria_object.IsDefault == "1") // No Save Template option
                this.ultraTabTemplatePage.Enabled = false;
            if (report_open_mode == RptViewerTypes.ReportOpenMode.OpenFromStandaloneLaunch
                || report_open_mode == RptViewerTypes.ReportOpenMode.OpenFromDialogMode)
                this.ultraTabTemplatePage.Enabled = false;
        }
        
        /// <summary>
        /// Pushes stored template values into the controls and axis fields for an ad hoc chart.
        /// Index values are used only when below the item count, so an out-of-range stored index
        /// keeps the control's current choice; booleans are stored as "1", anything else reads as
        /// false. It does not redraw; the constructor applies the axis settings afterwards.
        /// </summary>
        public void ApplyAdHocChartTemplateSettingsToControls()
        {
            txtTemplateName.Text = chartTemplate.TemplateName;
            
            if (cboAdHocFrequency.Items.Count > chartTemplate.FrequencySelIndex)
            {
                cboAdHocFrequency.SelectedIndex = chartTemplate.FrequencySelIndex;
            }

            if (style.Items.Count > chartTemplate.StyleSelIndex)
            {
                style.SelectedIndex = chartTemplate.StyleSelIndex;
            }

            if (chartTemplate.ShowLegend == "1")  // Bool as string
            {
                showLegend.Checked = true;
            }
            else
            {
                showLegend.Checked = false;
            }
            
            if (chartTemplate.ChartHighestObject == "1")  // Bool as string
            {
                chbHighestObject.Checked = true;
            }
            else
            {
                chbHighestObject.Checked = false;
            }

            if (chartTemplate.ChartNLevelsBelow == "1")  // Bool as string
            {
                chbNLevelsBelow.Checked = true;
            }
            else
            {
                chbNLevelsBelow.Checked = false;
            }

            // A stored 5 stands for Max (item 0); other values are used as the index directly, so
            // 2 selects the item "2".
            if (chartTemplate.NOrganizLevelsBelow == 5)
                cboOrgLevels.SelectedIndex = cboOrgLevels.Items.IndexOf("Max");
            else
                cboOrgLevels.SelectedIndex = chartTemplate.NOrganizLevelsBelow;

            if (cboFrontChart.Items.Count > chartTemplate.FrontChartSelIndex)
            {
                cboFrontChart.SelectedIndex = chartTemplate.FrontChartSelIndex;
            }

            System.Windows.Forms.CheckedListBox.ObjectCollection itemCollection;

            // Checks each object whose display text equals a stored name; stored names with no
            // item are ignored.
            itemCollection = this.objectsObjects.Items;
            foreach (ChartTemplate.SelObjectItem template_item in chartTemplate.SelObjectItemList)
            {
                foreach (object itemObject in itemCollection)
                {
                    if (itemObject.ToString() == template_item.Name)
                    {
                        this.objectsObjects.SetItemCheckState(
                            objectsObjects.Items.IndexOf(itemObject), CheckState.Checked);
                        break;
                    }
                }
            }

            if(objectsField.Items.Count > chartTemplate.ObjectsFieldSelIndex)
            {
                objectsField.SelectedIndex = chartTemplate.ObjectsFieldSelIndex;
            }

            if (fieldsObject.Items.Count > chartTemplate.FieldsObjectSelIndex)
            {
                fieldsObject.SelectedIndex = chartTemplate.FieldsObjectSelIndex;
            }

            // Checks a field on both lists at one index, valid because the two lists hold the same
            // items in the same order.
            itemCollection = this.fieldsFields.Items;
            foreach (ChartTemplate.SelFieldItem template_item in chartTemplate.SelFieldItemList)
            {
                foreach (object itemObject in itemCollection)
                {
                    if (itemObject.ToString() == template_item.Name)
                    {
                        this.fieldsFields.SetItemCheckState(
                            fieldsFields.Items.IndexOf(itemObject), CheckState.Checked);
                        listbxFieldsToChart.SetItemCheckState(
                            fieldsFields.Items.IndexOf(itemObject), CheckState.Checked);
                        break;
                    }
                }
            }

            m_chart_title = chartTemplate.ChartTitle;
            // Enum.ToObject turns the stored integer into the enum without checking that it names
            // a member.
            m_chart_title_font_size = (FormatAxis.ChartTitleFontSizes)Enum.ToObject(typeof(FormatAxis.ChartTitleFontSizes), chartTemplate.ChartTitleFontSize);
            if ( chartTemplate.BoldChartTitle == "1") // Bool as string
            {
                m_blnBoldChartTitle = true;
            }
            else
            {
                m_blnBoldChartTitle = false;
            }

            m_y_label_type = (FormatAxis.YLabelTypes)Enum.ToObject(typeof(FormatAxis.YLabelTypes), chartTemplate.YLabelType);
            m_y_label_font_size = (FormatAxis.LabelFontSizes)Enum.ToObject(typeof(FormatAxis.LabelFontSizes), chartTemplate.YLabelFontSize);
            m_x_label_font_size = (FormatAxis.LabelFontSizes)Enum.ToObject(typeof(FormatAxis.LabelFontSizes), chartTemplate.XLabelFontSize);
            
            if (chartTemplate.BoldYLabel == "1")  // Bool as string
            {
                m_blnBoldYLabel = true;
            }
            else
            {
                m_blnBoldYLabel = false;
            }
            if (chartTemplate.BoldXLabel == "1")  // Bool as string
            {
                m_blnBoldXLabel = true;
            }
            else
            {
                m_blnBoldXLabel = false;
            }
            if (chartTemplate.YAutoScale == "1")  // Bool as string
            {
                m_blnYAutoScale = true;
            }
            else
            {
                m_blnYAutoScale = false;
            }

            m_y_label_min_scale = chartTemplate.YLabelMinScale;
            m_y_label_max_scale = chartTemplate.YLabelMaxScale;
            m_y_label_decimals = chartTemplate.YLabelDecimals;

            if (chartTemplate.XLabelFormatTime == "1")  // Bool as string
            {
                m_blnXLabelFormatTime = true;
            }
            else
            {
                m_blnXLabelFormatTime = false;
            }
            if (chartTemplate.XFormat12HrTime == "1")  // Bool as string
            {
                m_blnXFormat12HrTime = true;
            }
            else
            {
                m_blnXFormat12HrTime = false;
            }
            if (chartTemplate.XLabelFormatDate == "1")  // Bool as string
            {
                m_blnXLabelFormatDate = true;
            }
            else
            {
                m_blnXLabelFormatDate = false;
            }
            if (chartTemplate.XFormatMoDayDate == "1")  // Bool as string
            {
                m_blnXFormatMoDayDate = true;
            }
            else
            {
                m_blnXFormatMoDayDate = false;
            }
        }
        
        /// <summary>
        /// Same job as the ad hoc version, plus it derives which objects to check from the
        /// template's organization levels and selects the front tab. Indexes are set without range
        /// checks; any exception ends the method silently, leaving the settings after the failing
        /// step as they were.
        /// </summary>
        public void ApplyTemplateChartTemplateSettingsToControls()
        {
            string temp_text = string.Empty;

            try
            {
                txtTemplateName.Text = chartTemplate.TemplateName;
                cboAdHocFrequency.SelectedIndex = chartTemplate.FrequencySelIndex;
                style.SelectedIndex = chartTemplate.StyleSelIndex;

                if (chartTemplate.ShowLegend == "1")  // Bool as string
                {
                    showLegend.Checked = true;
                }
                else
                {
                    showLegend.Checked = false;
                }
                
                if (chartTemplate.ChartHighestObject == "1")  // Bool as string
                {
                    chbHighestObject.Checked = true;
                }
                else
                {
                    chbHighestObject.Checked = false;
                }
                
                if (chartTemplate.ChartNLevelsBelow == "1")  // Bool as string
                {
                    chbNLevelsBelow.Checked = true;
                }
                else
                {
                    chbNLevelsBelow.Checked = false;
                }

                if (chartTemplate.NOrganizLevelsBelow == 5)
                    cboOrgLevels.SelectedIndex = cboOrgLevels.Items.IndexOf("Max");
                else
                    cboOrgLevels.SelectedIndex = chartTemplate.NOrganizLevelsBelow;
                
                if (cboFrontChart.Items.Count > chartTemplate.FrontChartSelIndex)
                {
                    cboFrontChart.SelectedIndex = chartTemplate.FrontChartSelIndex;
                }
                
                // levelArray lists the tblObjects Level values to check: 0 for the highest object,
                // then 1 through NOrganizLevelsBelow. Example: both flags "1" with depth 2 give 0,
                // 1 and 2; depth 5 (Max) gives 0 through 5.
                System.Collections.ArrayList levelArray = new ArrayList();
                int max_idx = 0;
                
                if (chartTemplate.ChartHighestObject == "1")  // Bool as string
                {
                    levelArray.Add(0);
                }

                if (chartTemplate.ChartNLevelsBelow == "1")  // Bool as string
                {
                    max_idx = max_idx + 1;
                    int last = chartTemplate.NOrganizLevelsBelow;
                    for (int idx = max_idx; idx < last + 1; idx++)
                    {
                        levelArray.Add(idx);
                    }
                }
                
                // ClearSelected only clears the highlight; existing checks remain.
                this.objectsObjects.ClearSelected();

                int current_index = -1;                
                // Checks each object whose Level is listed, using its Index as the list position
                // since objectsObjects is unsorted in tblObjects order; the first such object
                // becomes object_name and its index the fields-chart object.
                foreach (DataRow theRow in tblObjects.Rows)
                {
                    if (levelArray.Contains((int)theRow["Level"]))
                    {
                        objectsObjects.SetItemChecked((int)theRow["Index"], true);
                        if (current_index == -1)
                        {
                            current_index = (int)theRow["Index"];
                            object_name = (string)theRow["Display"];
                        }
                    }
                }

                // Index 0 is the first tblObjects row, the highest object; otherwise the first
                // checked object is used.
                if (chartTemplate.ChartHighestObject == "1")  // Bool as string
                {
                    fieldsObject.SelectedIndex = 0;
                }
                else
                {
                    fieldsObject.SelectedIndex = current_index;
                }

                objectsField.SelectedIndex = chartTemplate.ObjectsFieldSelIndex;
                sel_col_name = ((System.Data.DataRowView)(objectsField.SelectedItem)).Row[1].ToString();

                // The tab chosen here is what ApplyChartSettings later reads to decide which chart
                // to load.
                if (chartTemplate.FrontChartSelIndex == (int)ChartFrontType.FieldsChart)  // Fields Chart
                {
                    tabChartTypes.SelectedTab = tabChartTypes.Tabs[0];
                }
                else  // Objects Chart
                {
                    tabChartTypes.SelectedTab = tabChartTypes.Tabs[1];
                }

                fieldsFields.ClearSelected();
                listbxFieldsToChart.ClearSelected();

                System.Windows.Forms.CheckedListBox.ObjectCollection itemCollection;
                
                itemCollection = this.fieldsFields.Items;
                foreach (ChartTemplate.SelFieldItem template_item in chartTemplate.SelFieldItemList)
                {
                    foreach (object itemObject in itemCollection)
                    {
                        if (itemObject.ToString() == template_item.Name)
                        {
                            this.fieldsFields.SetItemCheckState(
                                fieldsFields.Items.IndexOf(itemObject), CheckState.Checked);
                            listbxFieldsToChart.SetItemCheckState(
                                fieldsFields.Items.IndexOf(itemObject), CheckState.Checked);
                            break;
                        }
                    }
                }

                m_chart_title = chartTemplate.ChartTitle;

                m_chart_title_font_size = (FormatAxis.ChartTitleFontSizes)Enum.ToObject(typeof(FormatAxis.ChartTitleFontSizes), chartTemplate.ChartTitleFontSize);
                if (chartTemplate.BoldChartTitle == "1")  // Bool as string
                {
                    m_blnBoldChartTitle = true;
                }
                else
                {
                    m_blnBoldChartTitle = false;
                }

                m_y_label_type = (FormatAxis.YLabelTypes)Enum.ToObject(typeof(FormatAxis.YLabelTypes), chartTemplate.YLabelType);
                m_y_label_font_size = (FormatAxis.LabelFontSizes)Enum.ToObject(typeof(FormatAxis.LabelFontSizes), chartTemplate.YLabelFontSize);
                m_x_label_font_size = (FormatAxis.LabelFontSizes)Enum.ToObject(typeof(FormatAxis.LabelFontSizes), chartTemplate.XLabelFontSize);

                if (chartTemplate.BoldYLabel == "1")  // Bool as string
                {
                    m_blnBoldYLabel = true;
                }
                else
                {
                    m_blnBoldYLabel = false;
                }
                if (chartTemplate.BoldXLabel == "1")  // Bool as string
                {
                    m_blnBoldXLabel = true;
                }
                else
                {
                    m_blnBoldXLabel = false;
                }

                if (chartTemplate.YAutoScale == "1")  // Bool as string
                {
                    m_blnYAutoScale = true;
                }
                else
                {
                    m_blnYAutoScale = false;
                }
                
                m_y_label_min_scale = chartTemplate.YLabelMinScale;
                m_y_label_max_scale = chartTemplate.YLabelMaxScale;
                m_y_label_decimals = chartTemplate.YLabelDecimals;

                if (chartTemplate.XLabelFormatTime == "1")  // Bool as string
                {
                    m_blnXLabelFormatTime = true;
                }
                else
                {
                    m_blnXLabelFormatTime = false;
                }

                if (chartTemplate.XFormat12HrTime == "1")  // Bool as string
                {
                    m_blnXFormat12HrTime = true;
                }
                else
                {
                    m_blnXFormat12HrTime = false;
                }
                
                if (chartTemplate.XLabelFormatDate == "1")  // Bool as string
                {
                    this.m_blnXLabelFormatDate = true;
                }
                else
                {
                    this.m_blnXLabelFormatDate = false;
                }

                if (chartTemplate.XFormatMoDayDate == "1")  // Bool as string
                {
                    m_blnXFormatMoDayDate = true;
                }
                else
                {
                    m_blnXFormatMoDayDate = false;
                }
            }
            catch (Exception ex)
            {
                 bool b = ex.Message.StartsWith("InvalidArgument=Value");
            }
        }

        /// <summary>
        /// Writes the current controls and axis fields back into chartTemplate, the inverse of the
        /// two Apply...SettingsToControls methods: booleans become "1" or "0", Max becomes 5, dates
        /// and times become short strings. Frequency, style and legend come from the template tab's
        /// controls. fieldsObject and objectsField need a selection, since their selected items are
        /// read directly.
        /// </summary>
        public void LoadChartTemplateObjectFromControls()
        {
            // An empty name becomes "Chart " plus the index, e.g. "Chart 3" for index 3.
            if (chartTemplate.TemplateName.Trim() == "")
                chartTemplate.TemplateName = "Chart " + chartIndex.ToString();

            chartTemplate.ChartCreateType = (int)(chartCreateType);
            chartTemplate.ChartIndex = chartIndex;
            chartTemplate.ChartViewKey = chartViewKey;
            chartTemplate.FrequencySelIndex = template_frequency.SelectedIndex;
            chartTemplate.StyleSelIndex = template_style.SelectedIndex;
            if (template_showlegend.Checked)
            {
                chartTemplate.ShowLegend = "1";  // Bool as string
            }
            else
            {
                chartTemplate.ShowLegend = "0";  // Bool as string
            }
            // Do not allow both levels unchecked - highest object is default.
            if (!chbHighestObject.Checked && !chbNLevelsBelow.Checked) 
            {
                chbHighestObject.Checked = true;
            }
            if (chbHighestObject.Checked)
            {
                chartTemplate.ChartHighestObject = "1";  // Bool as string
            }
            else
            {
                chartTemplate.ChartHighestObject = "0";  // Bool as string
            }
            if (chbNLevelsBelow.Checked)
            {
                chartTemplate.ChartNLevelsBelow = "1";  // Bool as string
            }
            else
            {
                chartTemplate.ChartNLevelsBelow = "0";  // Bool as string
            }

            // Max maps to 5, matching the reverse mapping in the Apply methods.
            if (cboOrgLevels.SelectedIndex == cboOrgLevels.Items.IndexOf("Max"))
                chartTemplate.NOrganizLevelsBelow = 5;
            else
                chartTemplate.NOrganizLevelsBelow = cboOrgLevels.SelectedIndex;

            chartTemplate.FrontChartSelIndex = cboFrontChart.SelectedIndex;

            // Both check boxes in the Levels to Chart group have adjusted the fieldsObject control as needed already.
            chartTemplate.SelObjectItemList = new List<ChartTemplate.SelObjectItem>();
            ChartTemplate.SelObjectItem selObjectItemInfo;
            // Objects are saved by display text; the Apply methods match them back by the same
            // text.
            foreach (string itemChecked in this.objectsObjects.CheckedItems)
            {
                selObjectItemInfo = new ChartTemplate.SelObjectItem();
                selObjectItemInfo.ID = itemChecked.IndexOf(itemChecked.ToString());
                selObjectItemInfo.Name = itemChecked.ToString();
                chartTemplate.SelObjectItemList.Add(selObjectItemInfo);
            }

            chartTemplate.ObjectsFieldSelIndex = objectsField.SelectedIndex;
            // SelectedValue is the PrefixAndColName because ValueMember names that column.
            chartTemplate.ObjectsFieldSelName = objectsField.SelectedValue.ToString();

            chartTemplate.FieldsObjectSelIndex = fieldsObject.SelectedIndex;
            // Row[1] of tblObjects is Display, the object's name.
            chartTemplate.FieldsObjectSelName = ((System.Data.DataRowView)fieldsObject.SelectedItem).Row[1].ToString();

            // Short date and time strings follow the current culture, as do the strings read back
            // elsewhere.
            chartTemplate.StartDate = dateTimePicker1.Value.ToShortDateString();
            chartTemplate.EndDate = dateTimePicker2.Value.ToShortDateString();
            chartTemplate.StartTime = dateTimePicker3.Value.ToShortTimeString();
            chartTemplate.EndTime = dateTimePicker4.Value.ToShortTimeString();

            ChartTemplate.SelFieldItem selFieldItemInfo;
            chartTemplate.SelFieldItemList = new List<ChartTemplate.SelFieldItem>();
            // Fields are saved by display text, replacing any earlier list.
            foreach (String itemChecked in this.fieldsFields.CheckedItems)
            {
                selFieldItemInfo = new ChartTemplate.SelFieldItem();
                selFieldItemInfo.ID = itemChecked.IndexOf(itemChecked.ToString());
                selFieldItemInfo.Name = itemChecked.ToString();
                chartTemplate.SelFieldItemList.Add(selFieldItemInfo);
            }

            chartTemplate.ChartTitle = m_chart_title;
            chartTemplate.ChartTitleFontSize = Convert.ToInt32(m_chart_title_font_size);
            if (m_blnBoldChartTitle)  // Bool as string
            {
                chartTemplate.BoldChartTitle = "1";
            }
            else
            {
                chartTemplate.BoldChartTitle = "0";
            }
            
            chartTemplate.YLabelType = Convert.ToInt32(m_y_label_type);
            chartTemplate.YLabelFontSize = Convert.ToInt32(m_y_label_font_size);
            chartTemplate.XLabelFontSize = Convert.ToInt32(m_x_label_font_size);

            if (m_blnBoldYLabel)  // Bool as string
            {
                chartTemplate.BoldYLabel = "1";
            }
            else
            {
                chartTemplate.BoldYLabel = "0";
            }
            if (m_blnBoldXLabel)  // Bool as string
            {
                chartTemplate.BoldXLabel = "1";
            }
            else
            {
                chartTemplate.BoldXLabel = "0";
            }

            if (m_blnYAutoScale)  // Bool as string
            {
                chartTemplate.YAutoScale = "1";
            }
            else
            {
                chartTemplate.YAutoScale = "0";
            }

            chartTemplate.YLabelMinScale = m_y_label_min_scale;
            chartTemplate.YLabelMaxScale = m_y_label_max_scale;
            chartTemplate.YLabelDecimals = m_y_label_decimals;

            if (m_blnXLabelFormatTime)  // Bool as string
            {
                chartTemplate.XLabelFormatTime = "1";
            }
            else
            {
                chartTemplate.XLabelFormatTime = "0";
            }
            
            if (m_blnXFormat12HrTime)  // Bool as string
            {
                chartTemplate.XFormat12HrTime = "1";
            }
            else
            {
                chartTemplate.XFormat12HrTime = "0";
            }
            
            if (m_blnXLabelFormatDate)  // Bool as string
            {
                chartTemplate.XLabelFormatDate = "1";
            }
            else
            {
                chartTemplate.XLabelFormatDate = "0";
            }
            
            if (m_blnXFormatMoDayDate)  // Bool as string
            {
                chartTemplate.XFormatMoDayDate = "1";
            }
            else
            {
                chartTemplate.XFormatMoDayDate = "0";
            }
        }
        
        /// <summary>
        /// Routes both axes' labels to the renderers below. An ItemFormatString of
        /// "&lt;CUSTOMX&gt;" makes the chart look up "CUSTOMX" in LabelHash and call that
        /// IRenderLabel. A fresh Hashtable each call keeps Hashtable.Add from throwing on keys
        /// already present, so the method can run before every redraw.
        /// </summary>
        private void SetCustomLabelHash()
        {
            _AxisLabelHash = new System.Collections.Hashtable();

            // Set Custom Format for X Labels
            this.ultraChart1.Axis.X.Labels.ItemFormatString = "<CUSTOMX>";
            _AxisLabelHash.Add("CUSTOMX", new CustomXLabelRenderer(this));
            
            // Set Custom Format for Y Labels
            this.ultraChart1.Axis.Y.Labels.ItemFormatString = "<CUSTOMY>";
            _AxisLabelHash.Add("CUSTOMY", new CustomYLabelRenderer(this));

            ultraChart1.LabelHash = _AxisLabelHash;
        }

        /// <summary>
        /// Formats x labels from the data-source column keys, which AddChartData builds as a date,
        /// a space and a short time; the parent's four x flags choose the layout.
        /// </summary>
        public class CustomXLabelRenderer : IRenderLabel
        {
            ReportChart m_parent_chart;
            public CustomXLabelRenderer( ReportChart parent_chart )
            {
                m_parent_chart = parent_chart;
            }

            /// <summary>
            /// Context["ITEM_LABEL"] is parsed as a date, which throws if the label is not one.
            /// Only labels that split on spaces into exactly three parts, date, time and AM/PM
            /// marker, get text; any other or missing label becomes empty. The marker is taken from
            /// the label itself and appended after the formatted time.
            /// </summary>
            public string ToString(System.Collections.Hashtable Context)
            {
                char[] sep = { ' ' };
                string lbl = string.Empty;

                if (Context["ITEM_LABEL"] != null)
                {
                    string item_label = Context["ITEM_LABEL"].ToString();
                    DateTime dt = DateTime.Parse(item_label);
                    
                    string[] arrDateTime = item_label.Split(sep);
                    if (arrDateTime.Length == 3)
                    {
                        string thetime1 = arrDateTime[1] + " " + arrDateTime[2];
                        string ampm = arrDateTime[2];

                        // Date and time together. "MM/dd" gives month and day, "MM/dd/yy" adds a
                        // two-digit year; "hh" is the 12-hour hour and "HH" the 24-hour one.
                        if (m_parent_chart.m_blnXLabelFormatTime && m_parent_chart.m_blnXLabelFormatDate)
                        {
                            if(m_parent_chart.m_blnXFormat12HrTime)
                            {
                                if(m_parent_chart.m_blnXFormatMoDayDate)
                                {
                                    lbl = dt.ToString("MM/dd hh:mm") + " " + ampm;
                                }
                                else
                                {
                                    lbl = dt.ToString("MM/dd/yy hh:mm") + " " + ampm;
                                }
                            }
                            else
                            {
                                if(m_parent_chart.m_blnXFormatMoDayDate)
                                {
                                    lbl = dt.ToString("MM/dd HH:mm");
                                }
                                else
                                {
                                    lbl = dt.ToString("MM/dd/yy HH:mm");
                                }
                            }

                        }
                        else if (m_parent_chart.m_blnXLabelFormatDate)
                        {
                            // Date only, with or without the two-digit year.
                            if(m_parent_chart.m_blnXFormatMoDayDate)
                            {
                                lbl = dt.ToString("MM/dd");
                            }
                            else
                            {
                                lbl = dt.ToString("MM/dd/yy");
                            }
                        }
                        else
                        {
                            // Reached for time only and also when both time and date are off, so a
                            // label always shows at least the time.
                            if(m_parent_chart.m_blnXFormat12HrTime)
                            {
                                lbl = dt.ToString("hh:mm") + " " + ampm;
                            }
                            else
                            {
                                lbl = dt.ToString("HH:mm") + " " + ampm;
                            }
                        }
                    }
                }

                return lbl;
            }
        }

        /// <summary>
        /// Formats y labels from Context["DATA_VALUE"] by the parent's label type and decimals.
        /// Only decimals 0 and 1 give text; other values, an unlisted type or a missing value give
        /// an empty label.
        /// </summary>
        public class CustomYLabelRenderer : IRenderLabel
        {
            ReportChart m_parent_chart;
            public CustomYLabelRenderer(ReportChart parent_chart)
            {
                m_parent_chart = parent_chart;
            }

            public string ToString(System.Collections.Hashtable Context)
            {
                string lbl = string.Empty;
                double num = 0;
                double rounded_num = 0;

                if (Context["DATA_VALUE"] != null)
                {
                    num = Convert.ToDouble(Context["DATA_VALUE"]);

                    switch (m_parent_chart.m_y_label_type)
                    {
                        // Uses group separators, e.g. 1234567.89 shows as "1,234,567.9" with one
                        // decimal and "1,234,568" with none.
                        case FormatAxis.YLabelTypes.NumberType:
                            if (m_parent_chart.m_y_label_decimals == 1)
                                lbl = num.ToString("###,###,##0.0");
                            else if (m_parent_chart.m_y_label_decimals == 0)
                                lbl = num.ToString("###,###,##0");
                            
                            break;
                        
                        // The value is shown as is with "%" added, not multiplied: 85 shows as
                        // "85%".
                        case FormatAxis.YLabelTypes.PercentType:
                            if (m_parent_chart.m_y_label_decimals == 1)
                                lbl = num.ToString("###,###,##0.0") + "%";
                            else if (m_parent_chart.m_y_label_decimals == 0)
                                lbl = num.ToString("###,###,##0") + "%";
                            
                            break;
                        
                        case FormatAxis.YLabelTypes.HourType:
                            // Divides by 3600 and rounds to one decimal before formatting, e.g.
                            // 5400 gives 1.5, shown as "1.5" or, with no decimals, "2".
                            rounded_num = System.Math.Round(num / 3600, 1);

                            if (m_parent_chart.m_y_label_decimals == 1)
                                lbl = rounded_num.ToString("###,###,##0.0");
                            else if (m_parent_chart.m_y_label_decimals == 0)
                                lbl = rounded_num.ToString("###,###,##0");
                            
                            break;
                        
                        case FormatAxis.YLabelTypes.HalfHourType:
                            // Same as HourType with 1800: 2700 gives 1.5.
                            rounded_num = System.Math.Round(num / 1800, 1);

                            if (m_parent_chart.m_y_label_decimals == 1)
                                lbl = rounded_num.ToString("###,###,##0.0");
                            else if (m_parent_chart.m_y_label_decimals == 0)
                                lbl = rounded_num.ToString("###,###,##0");
                            
                            break;
                        
                        case FormatAxis.YLabelTypes.QtrHourType:
                            // Same with 900: 1350 gives 1.5.
                            rounded_num = System.Math.Round(num / 900, 1);

                            if(m_parent_chart.m_y_label_decimals == 1)
                                lbl = rounded_num.ToString("###,###,##0.0");
                            else if (m_parent_chart.m_y_label_decimals == 0)
                                lbl = rounded_num.ToString("###,###,##0");
                            
                            break;
                    }
                }

                return lbl;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChartSettings();
        }

        /// <summary>
        /// Handles Apply. With valid dates it snapshots the old range strings, swaps the object or
        /// column for the active tab while saving the old one for rollback, reads the pickers,
        /// reloads the active chart and redraws. It warns and returns false when the dates are
        /// reversed; otherwise it returns true, even when nothing gets charted.
        /// </summary>
        private bool ApplyChartSettings()
        {
            string err_msg = string.Empty;

            if (ChartSettingsValid(ref err_msg))
            {
                System.Windows.Forms.Cursor hold_cursor = Cursor;
                Cursor = Cursors.WaitCursor;

                // These snapshots are what displayChart puts back if the new settings produce no
                // data columns.
                hold_start_date = this.start_date;
                hold_end_date = this.end_date;
                hold_start_time = this.start_time;
                hold_end_time = this.end_time;

                // Fields tab: restore the object last current on the objects tab, save it in temp_
                // for rollback, then switch to the object picked in fieldsObject.
                if (tabChartTypes.SelectedTab == tabChartTypes.Tabs[0])
                {
                    if (prev_object_name != null && prev_object_name != "")
                    {
                        object_name = prev_object_name;
                        object_id = prev_object_id;
                    }
                    temp_object_name = object_name;
                    temp_object_id = object_id;
                    object_name = hold_object_name;
                    object_id = hold_object_id;
                }
                else
                {
                    // Objects tab: remember the current object for the next fields-tab Apply, save
                    // the current column for rollback, then switch to the column picked in
                    // objectsField.
                    prev_object_name = object_name;
                    prev_object_id = object_id;
                    temp_sel_col_name = sel_col_name;
                    sel_col_name = hold_sel_col_name;
                }

                start_date = dateTimePicker1.Value.ToShortDateString();
                end_date = dateTimePicker2.Value.ToShortDateString();
                start_time = dateTimePicker3.Value.ToShortTimeString();
                end_time = dateTimePicker4.Value.ToShortTimeString();

                // The active tab, not FrontChartSelIndex, decides which data is loaded.
                if (tabChartTypes.SelectedTab == tabChartTypes.Tabs[0])
                {
                    LoadDataSourceForFieldsChart();
                }
                else
                {
                    LoadDataSourceForObjectsChart();
                }

                displayChart();

                Cursor = hold_cursor;

                return true;
            }
            else
            {
                MessageBox.Show(err_msg, "Apply Chart Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Only checks that the start date is not after the end date; equal dates pass, and the two
        /// time pickers are not compared with each other.
        /// </summary>
        public bool ChartSettingsValid(ref string err_msg)
        {
            bool b_ret_value = true;
            DateTime dt_start = dateTimePicker1.Value;
            DateTime dt_end = dateTimePicker2.Value;

            if (System.DateTime.Compare(dt_start, dt_end) > 0)
            {
                err_msg = "End Date must be greater than or equal Start Date to be a valid range.";
                b_ret_value = false;
            }

            return b_ret_value;
        }
        
        /// <summary>
        /// Decides what to do with freshly loaded data by the band's column count. One column means
        /// only Label exists, so the last settings matched no rows: after the first display it
        /// rolls every setting back to the hold_ and temp_ values, reloads and binds; during
        /// construction it does nothing. Any other count binds directly.
        /// </summary>
        private void displayChart()
        {
            string s_msg = "";

            // A two-column band whose column texts are both empty is bound as well.
            if (ultraDataSource.Band.Columns.Count == 2 && ultraDataSource.Band.Columns[0].ToString() == "" && ultraDataSource.Band.Columns[1].ToString() == "")
            {
                BindChartData(true);
            }
            else if (ultraDataSource.Band.Columns.Count == 1)
            {
                if (bInitialChartDisplayed)
                {
                    System.Windows.Forms.Cursor hold_cursor = Cursor;
                    Cursor = Cursors.WaitCursor;

                    // Restores the pickers and range strings from the pre-Apply snapshot.
                    dateTimePicker1.Value = System.DateTime.Parse(this.hold_start_date);
                    dateTimePicker2.Value = System.DateTime.Parse(this.hold_end_date);
                    dateTimePicker3.Value = System.DateTime.Parse(this.hold_start_time);
                    dateTimePicker4.Value = System.DateTime.Parse(this.hold_end_time);

                    start_date = dateTimePicker1.Value.ToShortDateString();
                    end_date = dateTimePicker2.Value.ToShortDateString();
                    start_time = dateTimePicker3.Value.ToShortTimeString();
                    end_time = dateTimePicker4.Value.ToShortTimeString();

                    if (tabChartTypes.SelectedTab == tabChartTypes.Tabs[0])
                    {
                        object_name  = temp_object_name;
                        object_id = temp_object_id;

                        // Reselects the restored object by its Index column (Row[3]), which equals
                        // its combo position because fieldsObject is unsorted and in tblObjects
                        // order.
                        foreach (object item in this.fieldsObject.Items)
                        {
                            if (((System.Data.DataRowView)(item)).Row[1].ToString() == object_name)
                            {
                                fieldsObject.SelectedIndex = (int)((System.Data.DataRowView)(item)).Row[3];
                                break;
                            }
                        }
                        LoadDataSourceForFieldsChart();
                    }
                    else
                    {
                        sel_col_name = temp_sel_col_name;

                        // Finds the restored column by PrefixAndColName (Row[4]) and selects by
                        // IndexNo (Row[0]), which equals the combo position since tblFields
                        // numbers its rows from 0 in order.
                        foreach (object item in this.objectsField.Items)
                        {
                            if (((System.Data.DataRowView)(item)).Row[4].ToString() == sel_col_name)
                            {
                                objectsField.SelectedIndex = (int)(((System.Data.DataRowView)(item)).Row[0]);
                                break;
                            }
                        }
                        LoadDataSourceForObjectsChart();
                    }

                    BindChartData(true);

                    Cursor = hold_cursor;
                }
            }
            else
            {
                BindChartData(true);
            }
        }

        /// <summary>
        /// Binds ultraDataSource. Custom item format makes both axes use their ItemFormatString,
        /// supplied either by the renderer placeholders or, without axis formatting, a fixed
        /// whole-number format. DataBind comes last so drawing uses these settings.
        /// </summary>
        private void BindChartData(bool bApplyAxisFormatting)
        {
            ultraChart1.DataSource = ultraDataSource;

            ultraChart1.Axis.Y.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.Custom;
            ultraChart1.Axis.X.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.Custom;
        
            if (bApplyAxisFormatting)
            {
                ApplyFormatAxisSettings();
            }
            else
            {
                ultraChart1.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:###,###,##0>";
            }

            ultraChart1.DataBind();
        }

      
        /// <summary>
        /// Writes the stored axis settings to the chart, but only those of the axis named in
        /// m_XorYAxisFormatted: title, y label font, y extent and y range for YAxis; x label font
        /// for XAxis. The x extent and the column-chart series label font are set on every call.
        /// Auto sizes match Eight, using 8 point.
        /// </summary>
        private void ApplyFormatAxisSettings()
        {
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                ultraChart1.TitleLeft.Text = m_chart_title;
                FontStyle fontstyle_title = FontStyle.Regular;
                if( m_blnBoldChartTitle )
                {
                    fontstyle_title = FontStyle.Bold;
                }
                else
                {
                    fontstyle_title = FontStyle.Regular;
                }
                switch (m_chart_title_font_size)
                {
                    case FormatAxis.ChartTitleFontSizes.Auto:
                        ultraChart1.TitleLeft.Font = new System.Drawing.Font("Tahoma", (float)(8), fontstyle_title);
                        break;
                    case FormatAxis.ChartTitleFontSizes.Six:
                        ultraChart1.TitleLeft.Font = new System.Drawing.Font("Tahoma", (float)(6), fontstyle_title);
                        break;
                    case FormatAxis.ChartTitleFontSizes.Eight:
                        ultraChart1.TitleLeft.Font = new System.Drawing.Font("Tahoma", (float)(8), fontstyle_title);
                        break;
                    case FormatAxis.ChartTitleFontSizes.Nine:
                        ultraChart1.TitleLeft.Font = new System.Drawing.Font("Tahoma", (float)(9), fontstyle_title);
                        break;
                    case FormatAxis.ChartTitleFontSizes.Ten:
                        ultraChart1.TitleLeft.Font = new System.Drawing.Font("Tahoma", (float)(10), fontstyle_title);
                        break;
                    case FormatAxis.ChartTitleFontSizes.Twelve:
                        ultraChart1.TitleLeft.Font = new System.Drawing.Font("Tahoma", (float)(12), fontstyle_title);
                        break;
                }
            }

            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.XAxis)
            {
                FontStyle fontstyle_xlabel = FontStyle.Regular;
                if (m_blnBoldXLabel)
                {
                    fontstyle_xlabel = FontStyle.Bold;
                }
                else
                {
                    fontstyle_xlabel = FontStyle.Regular;
                }
                switch (m_x_label_font_size)
                {
                    case FormatAxis.LabelFontSizes.Auto:
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels).Font = new System.Drawing.Font("Tahoma", (float)(8), fontstyle_xlabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Six:
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels).Font = new System.Drawing.Font("Tahoma", (float)(6), fontstyle_xlabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Eight:
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels).Font = new System.Drawing.Font("Tahoma", (float)(8), fontstyle_xlabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Nine:
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels).Font = new System.Drawing.Font("Tahoma", (float)(9), fontstyle_xlabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Ten:
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels).Font = new System.Drawing.Font("Tahoma", (float)(10), fontstyle_xlabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Twelve:
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels).Font = new System.Drawing.Font("Tahoma", (float)(12), fontstyle_xlabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                }
            }

            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                FontStyle fontstyle_ylabel = FontStyle.Regular;
                if (m_blnBoldYLabel)
                {
                    fontstyle_ylabel = FontStyle.Bold;
                }
                else
                {
                    fontstyle_ylabel = FontStyle.Regular;
                }
                switch (m_y_label_font_size)
                {
                    case FormatAxis.LabelFontSizes.Auto:
                        // The y extent grows with the font: 49, 59, 65, 70 and 73 for 6, 8, 9, 10
                        // and 12 point.
                        ultraChart1.Axis.Y.Extent = 59;
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.Y.Labels).Font = new System.Drawing.Font("Tahoma", (float)(8), fontstyle_ylabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Six:
                        ultraChart1.Axis.Y.Extent = 49;
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.Y.Labels).Font = new System.Drawing.Font("Tahoma", (float)(6), fontstyle_ylabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Eight:
                        ultraChart1.Axis.Y.Extent = 59;
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.Y.Labels).Font = new System.Drawing.Font("Tahoma", (float)(8), fontstyle_ylabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;            
                    case FormatAxis.LabelFontSizes.Nine:
                        ultraChart1.Axis.Y.Extent = 65;
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.Y.Labels).Font = new System.Drawing.Font("Tahoma", (float)(9), fontstyle_ylabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Ten:
                        ultraChart1.Axis.Y.Extent = 70;
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.Y.Labels).Font = new System.Drawing.Font("Tahoma", (float)(10), fontstyle_ylabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                    case FormatAxis.LabelFontSizes.Twelve:
                        ultraChart1.Axis.Y.Extent = 73;
                        ((AxisLabelAppearanceBase)this.ultraChart1.Axis.Y.Labels).Font = new System.Drawing.Font("Tahoma", (float)(12), fontstyle_ylabel, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        break;
                }
            }

            if ( m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis )
            {
                // Auto scale returns to automatic and zeroes the manual bounds; otherwise the
                // stored min and max fix the range.
                if (m_blnYAutoScale)
                {
                    this.ultraChart1.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Automatic;
                    this.ultraChart1.Axis.Y.RangeMin = 0;
                    this.ultraChart1.Axis.Y.RangeMax = 0;
                }
                else
                {
                    this.ultraChart1.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
                    this.ultraChart1.Axis.Y.RangeMin = m_y_label_min_scale;
                    this.ultraChart1.Axis.Y.RangeMax = m_y_label_max_scale;
                }
            }

            this.SetXAxisExtent();

            // Column charts show series labels along x; they take the x label font so both label
            // rows match.
            if (ultraChart1.ChartType == ChartType.ColumnChart)
            {
                ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels.SeriesLabels).Font = ((AxisLabelAppearanceBase)this.ultraChart1.Axis.X.Labels).Font;

            }
        }

        /// <summary>
        /// Base x extent by label size: 51 for 6, 71 for Auto and 8, 91 for 9, 101 for 10 and 126
        /// for 12 point, then adjusted for label content. A size with no case leaves the extent as
        /// it is.
        /// </summary>
        private void SetXAxisExtent()
        {
            switch (m_x_label_font_size)
            {
                case FormatAxis.LabelFontSizes.Auto:
                    this.ultraChart1.Axis.X.Extent = AdjustXAxisExtentForSettings(71);
                    break;
                case FormatAxis.LabelFontSizes.Six:
                    this.ultraChart1.Axis.X.Extent = AdjustXAxisExtentForSettings(51);
                    break;
                case FormatAxis.LabelFontSizes.Eight:
                    this.ultraChart1.Axis.X.Extent = AdjustXAxisExtentForSettings(71);
                    break;
                case FormatAxis.LabelFontSizes.Nine:
                    this.ultraChart1.Axis.X.Extent = AdjustXAxisExtentForSettings(91);
                    break;
                case FormatAxis.LabelFontSizes.Ten:
                    this.ultraChart1.Axis.X.Extent = AdjustXAxisExtentForSettings(101);
                    break;
                case FormatAxis.LabelFontSizes.Twelve:
                    this.ultraChart1.Axis.X.Extent = AdjustXAxisExtentForSettings(126);
                    break;
            }
        }

        /// <summary>
        /// Scales the base extent for what x labels contain. Time adds 5% plus 10 for 12-hour or 1%
        /// plus 10 for 24-hour, else subtracts 20; date adds 1% plus 10 for month/day or 5% plus 10
        /// with year, else subtracts 15; bold adds 10%. Example: base 71, 12-hour time, month/day
        /// date, line chart: 84.55, then 95.40, returned as 95. As a column chart it takes the last
        /// branch: 95.40 × 1.05 + 15 = 115.17, returned as 115.
        /// </summary>
        private int AdjustXAxisExtentForSettings(int iBaseExtent)
        {
            // Only ColumnChart gets the column-specific padding below.
            bool bColumnChart = ultraChart1.ChartType == ChartType.ColumnChart;

            double dExtent = Convert.ToDouble(iBaseExtent);
            if (this.m_blnXLabelFormatTime)
            {
                if (this.m_blnXFormat12HrTime)
                {
                    dExtent = dExtent + (dExtent * 0.05) + 10;
                }
                else
                {
                    dExtent = dExtent + (dExtent * 0.01) + 10;
                }
            }
            else
            {
                dExtent = dExtent - 20;
            }
            
            if (this.m_blnXLabelFormatDate)
            {
                if (this.m_blnXFormatMoDayDate)
                {
                    dExtent = dExtent + (dExtent * 0.01) + 10; 
                }
                else
                {
                    dExtent = dExtent + (dExtent * 0.05) + 10; 
                }
            }
            else
            {
                dExtent = dExtent - 15; 
            }

            if (this.m_blnBoldXLabel)
            {
                dExtent = dExtent + (dExtent * 0.1);
            }

            // Column padding after a 5% increase: +35 with neither part, +10 with one part, +25
            // for 12-hour time with year, +10 for 24-hour time with month/day, +15 otherwise.
            if (bColumnChart)
            {
                if (this.m_blnXLabelFormatTime == false && this.m_blnXLabelFormatDate == false)
                {
                    dExtent = dExtent + (dExtent * 0.05) + 35;
                }
                else if (this.m_blnXLabelFormatTime == false || this.m_blnXLabelFormatDate == false)
                {
                    dExtent = dExtent + (dExtent * 0.05) + 10;
                }
                else if (m_blnXLabelFormatTime && m_blnXFormat12HrTime && m_blnXLabelFormatDate && !m_blnXFormatMoDayDate)
                {
                    dExtent = dExtent + (dExtent * 0.05) + 25;
                }
                else if (m_blnXLabelFormatTime && !m_blnXFormat12HrTime && m_blnXLabelFormatDate && m_blnXFormatMoDayDate)
                {
                    dExtent = dExtent + (dExtent * 0.05) + 10;
                }
                else
                {
                    dExtent = dExtent + (dExtent * 0.05) + 15;
                }
            }
            else
            {
                // Other chart types are padded only when labels show neither part, 5% plus 20:
                // base 71 gives 51, 36, then 57.8, returned as 58.
                if (this.m_blnXLabelFormatTime == false && this.m_blnXLabelFormatDate == false)
                {
                    dExtent = dExtent + (dExtent * 0.05) + 20;
                }
            }

            return (int)Math.Round(dExtent);
        }

        /// <summary>
        /// Clears the band's columns and child bands so date columns from the previous load do not
        /// linger, resolves object_id for the current object, then loads one row per checked field.
        /// </summary>
        private void LoadDataSourceForFieldsChart()
        {
            ultraDataSource.Band.ResetColumns();
            ultraDataSource.Band.ResetChildBands();

            GetObjectIDAndObjectName(object_name);
            LoadChartDataForFieldFieldsSelected();
        }

        /// <summary>
        /// Same reset, then one row per checked object, each valued from sel_col_name.
        /// </summary>
        private void LoadDataSourceForObjectsChart()
        {
            ultraDataSource.Band.ResetColumns();
            ultraDataSource.Band.ResetChildBands();

            LoadChartDataForObjectObjectsSelected();
            LoadChartDataForObjectObjectsSelected();
        }

        /// <summary>
        /// Builds one ChartData shared by all checked fields; each field becomes a chart row
        /// labelled with its grid column key. Per field it gathers the object's values, adds new
        /// columns to the band, then adds a data-source row with the field's display text as Label
        /// and a value per column. Any exception stops the loop silently, keeping rows already
        /// added.
        /// </summary>
        private void LoadChartDataForFieldFieldsSelected()
        {
            try
            {
                ultraDataSource.Rows.Clear();

                ChartData chart_data = new ChartData();
                chart_data.ChartColumnList = new List<ChartData.ChartColumn>();
                chart_data.ChartRowList = new List<ChartData.ChartRow>();

                foreach (string itemChecked in fieldsFields.CheckedItems)
                {
                    string col_name = string.Empty;
                    // Maps the display text back to the grid column key; an unmatched text leaves
                    // the key empty.
                    foreach (DataRow theRow in tblFields.Rows)
                    {
                        if ((string)theRow["DisplayName"] == itemChecked.ToString())
                        {
                            col_name = theRow["PrefixAndColName"].ToString();
                            break;
                        }
                    }

                    // The row label name is the grid column key, which AddChartData matches to
                    // grid cell columns on this tab.
                    chart_data.AddChartRow(col_name);

                    CreateChartData(ref chart_data, col_name);
                    CreateDataSourceColumnsFromChartData(chart_data);

                    object[] theObjects = new object[ultraDataSource.Band.Columns.Count];

                    UltraDataRow theRow2 = ultraDataSource.Rows.Add(false, theObjects, false);

                    theRow2["Label"] = itemChecked.ToString();

                    foreach (ChartData.ChartColumn chartCol in chart_data.ChartColumnList)
                    {
                        // Cells with no stored value become "0".
                        theRow2[chartCol.ChartColDesc] = GetCellValueForChartCol(chartCol, chart_data.CurrentChartRowId, chart_data);
                    }
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }

        /// <summary>
        /// Mirror of the fields loader: one chart row per checked object, valued from sel_col_name.
        /// The band may lack a column an earlier object never had, so a missing key is added on the
        /// spot as an int column and the band re-sorted by date before retrying.
        /// </summary>
        private void LoadChartDataForObjectObjectsSelected()
        {
            try
            {
                ultraDataSource.Rows.Clear();

                ChartData chart_data = new ChartData();
                chart_data.ChartColumnList = new List<ChartData.ChartColumn>();
                chart_data.ChartRowList = new List<ChartData.ChartRow>();

                foreach (string itemChecked in objectsObjects.CheckedItems)
                {
                    // Sets object_name to the checked object's name; if no tblObjects row matches,
                    // object_name keeps its previous value.
                    foreach (DataRow theRow in tblObjects.Rows)
                    {
                        if ((string)theRow["Display"] == itemChecked.ToString())
                        {
                            this.object_name = theRow["Display"].ToString();
                            break;
                        }
                    }

                    GetObjectIDAndObjectName(object_name);

                    chart_data.AddChartRow(object_name);

                    CreateChartData(ref chart_data, sel_col_name);
                    CreateDataSourceColumnsFromChartData(chart_data);

                    object[] theObjects = new object[ultraDataSource.Band.Columns.Count];

                    UltraDataRow theRow2 = ultraDataSource.Rows.Add(false, theObjects, false);

                    theRow2["Label"] = itemChecked.ToString();
                    
                    foreach (ChartData.ChartColumn chartCol in chart_data.ChartColumnList)
                    {
                        try
                        {
                            theRow2[chartCol.ChartColDesc] =
                                GetCellValueForChartCol(chartCol, chart_data.CurrentChartRowId, chart_data);
                        }
                        catch (Exception e)
                        {
                            // Only a "Key not found" message triggers adding the column; other
                            // errors skip that cell.
                            if (e.Message.StartsWith("Key not found"))
                            {
                                ultraDataSource.Band.Columns.Add(chartCol.ChartColDesc, typeof(int));
                                SortDataSourceBandColumns();
                                theRow2[chartCol.ChartColDesc] =
                                    GetCellValueForChartCol(chartCol, chart_data.CurrentChartRowId, chart_data);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
            }
        }

        /// <summary>
        /// Reorders the band so data columns follow date order. Column 0, Label, stays in place;
        /// the rest are copied, sorted with DateTimeColumnComparer, removed and re-added as int
        /// columns in sorted order. Errors are swallowed and leave the band as it stands at that
        /// point.
        /// </summary>
        private void SortDataSourceBandColumns()
        {
            try
            {
                int totalNumberOfColumns = ultraDataSource.Band.Columns.Count;

                UltraDataColumn[] sortedArray = new UltraDataColumn[ultraDataSource.Band.Columns.Count - 1];

                int theIndex = 1;
                for (int i = 0; i < sortedArray.Length; i++)
                {
                    sortedArray[i] = ultraDataSource.Band.Columns[theIndex];
                    theIndex++;
                }

                Array.Sort(sortedArray, new DateTimeColumnComparer(this));

                foreach (UltraDataColumn item in sortedArray)
                {
                    if(ultraDataSource.Band.Columns.Contains(item))
                        ultraDataSource.Band.Columns.Remove(item.Key);
                }
                
                foreach (UltraDataColumn item in sortedArray)
                {
                    ultraDataSource.Band.Columns.Add(item.Key, typeof(int));
                }
            }
            catch (Exception ex)
            {
                string s_err = ex.Message;
            }
        }

        /// <summary>
        /// Looks up the cell for a chart column in the row with CurrentRowId; a missing row, a
        /// missing cell or an empty value all give "0".
        /// </summary>
        private string GetCellValueForChartCol(ChartData.ChartColumn chart_col, int CurrentRowId, ChartData chart_data)
        {
            string theValue = string.Empty;

            foreach (ChartData.ChartRow aRow in chart_data.ChartRowList)
            {
                if (aRow.ChartRowId == CurrentRowId)
                {
                    foreach (ChartData.ChartRow.ChartCell rowCell in aRow.ChartRowCellList)
                    {
                        if (rowCell.ChartCellColId == chart_col.ChartColId)
                        {
                            if (rowCell.ChartCellValue == "")
                            {
                                theValue = "0";
                            }
                            else
                            {
                                theValue = rowCell.ChartCellValue;
                            }                           
                            break;
                        }
                    }

                    break;
                }
            }
            if (theValue == "")
                theValue = "0";
            return theValue;
        }

        /// <summary>
        /// Scans top-level grid rows for one whose LevelName equals object_name; on a match it
        /// collects every descendant row, not the row itself, and stops the top-level scan. Other
        /// rows are searched through their child bands by StepThruRows. Each break ends only its
        /// own rows collection, so the scan continues in sibling branches after a deeper match.
        /// </summary>
        private void CreateChartData(ref ChartData chart_data, string col_name)
        {
            foreach (UltraGridRow theRow in reportview_grid.Rows)
            {
                if (theRow.Cells["LevelName"].Value.ToString() == object_name)
                {
                    ChildBandsCollection child_bands = theRow.ChildBands;
                    CreateChartDataForAllRows(child_bands, ref chart_data, col_name);
                    
                    break;
                }
                else
                {
                    if (theRow.ChildBands != null)
                    {
                        foreach (UltraGridChildBand child_band in theRow.ChildBands)
                        {
                            StepThruRows(child_band.Rows, ref chart_data, col_name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive form of the same search for nested rows.
        /// </summary>
        private void StepThruRows(RowsCollection rows, ref ChartData chart_data, string col_name)
        {
            foreach (UltraGridRow theRow in rows)
            {
                if (theRow.Cells["LevelName"].Value.ToString() == object_name)
                {
                    ChildBandsCollection child_bands = theRow.ChildBands;
                    CreateChartDataForAllRows(child_bands, ref chart_data, col_name);

                    break;
                }
                else
                {
                    if (theRow.ChildBands != null)
                    {
                        foreach (UltraGridChildBand child_band in theRow.ChildBands)
                        {
                            StepThruRows(child_band.Rows, ref chart_data, col_name);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Feeds every child band's rows to TraverseAllRows.
        /// </summary>
        private void CreateChartDataForAllRows(ChildBandsCollection child_bands, ref ChartData chart_data, string col_name)
        {
            if (child_bands != null)
            {
                foreach (UltraGridChildBand child_band in child_bands)
                {
                    TraverseAllRows(child_band.Rows, ref chart_data);
                }
            }
        }

        /// <summary>
        /// Depth-first, each row before its children, covering the whole subtree under the matched
        /// object.
        /// </summary>
        private void TraverseAllRows(RowsCollection rows, ref ChartData chart_data)
        {
            foreach (UltraGridRow theRow in rows)
            {
                CreateChartDataFromRow(theRow, ref chart_data);
                if (theRow.ChildBands != null)
                {
                    foreach (UltraGridChildBand child_band in theRow.ChildBands)
                    {
                        TraverseAllRows(child_band.Rows, ref chart_data);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether one grid row becomes a chart point. It splits StartDateTime into date
        /// and short time, skips "All" rows and rows with an empty DetailType, and accepts a row
        /// only when its DetailType matches time_per_dtl_lvl and its date, plus time for
        /// quarter-hour and hour rows, lies in the chosen range.
        /// </summary>
        private void CreateChartDataFromRow(UltraGridRow row, ref ChartData chart_data)
        {
            // Accepts M/D/Y dates with one- or two-digit month and day and a two- to four-digit
            // year, separated by slashes.
            Regex regex = new Regex(@"^([0-9]{1,2})/([0-9]{1,2})/([0-9]{2,4})$");

            string theDate = string.Empty;
            string theTime = string.Empty;

            CellsCollection theRowCells = row.Cells;
            string theStartDateTime = theRowCells["DateHourQtrHour"].Value.ToString();
            string theDetailType = theRowCells["DetailType"].Value.ToString();

            // Clean up the start time to the way I expect.
            string theStart = theRowCells["StartDateTime"].Value.ToString();
            char[] splitter;
            splitter = new char[] { ' ' };
            string[] theStartArray = theStart.Split(splitter);
            // Only a three-part value whose first part matches the regex fills theDate and
            // theTime; otherwise both stay empty, IsDate(theDate) fails below and time rows are
            // skipped.
            if (theStartArray.Length == 3)
            {
                if (regex.IsMatch(theStartArray[0]))
                {
                    theDate = theStartArray[0];
                    theTime = DateTime.Parse(theStartArray[1] + " " + theStartArray[2]).ToShortTimeString();
                }
            }

            if (theStartDateTime.Trim() == "All")  // Skip these
            {
                // continue
            }
            else
            {
                if (theDetailType == "") // This is the detail on the left side and should be used for summary/results charts.
                {
                    // continue
                }
                else if(theDetailType == month_col_type)  // Month Totals
                {
                    // Month and week totals test the whole StartDateTime against the range and
                    // keep its time in the column key.
                    if (time_per_dtl_lvl == TimePerDetailLevel.MonthTotal)
                    {
                        if (IsDate(theStart) && IsDateIncludedInStartAndEndDates(theStart))
                        {
                            AddChartData(theRowCells, DateTime.Parse(theStart).ToShortDateString(), theTime, ref chart_data);
                        }
                    }
                }
                else if (theDetailType == week_col_type)  // Week Totals
                {
                    if (time_per_dtl_lvl == TimePerDetailLevel.WeekTotal)
                    {
                        if (IsDate(theStart) && IsDateIncludedInStartAndEndDates(theStart))
                        {
                            AddChartData(theRowCells, DateTime.Parse(theStart).ToShortDateString(), theTime, ref chart_data);
                        }
                    }
                }
                else
                {
                    // A DateHourQtrHour ending in AM or PM marks a quarter-hour or hour row; its
                    // detail type must also match the chosen frequency.
                    if (theStartDateTime.EndsWith("AM")
                        || theStartDateTime.EndsWith("PM"))
                    {
                        if (IsDate(theDate) && IsDateIncludedInStartAndEndDates(theDate))
                        {
                            if (time_per_dtl_lvl == TimePerDetailLevel.QtrHour)
                            {
                                if (theDetailType == qtr_hour_col_type && IsTimeIncludedInStartAndEndDatesAndTimes(theDate, theTime))
                                {
                                    AddChartData(theRowCells, theDate, theTime, ref chart_data);
                                }
                            }
                            else if (time_per_dtl_lvl == TimePerDetailLevel.Hour)
                            {
                                if (theDetailType == hour_col_type && IsTimeIncludedInStartAndEndDatesAndTimes(theDate, theTime))
                                {
                                    AddChartData(theRowCells, theDate, theTime, ref chart_data);
                                }
                            }

                        }
                    }
                    else // Day Totals
                    {
                        // Remaining rows count as day totals, range-tested by the DateHourQtrHour
                        // date but keyed by StartDateTime's date and time.
                        if (time_per_dtl_lvl == TimePerDetailLevel.DayTotal)
                        {
                            if (theDetailType == day_col_type &&
                                IsDate(theStartDateTime) && IsDateIncludedInStartAndEndDates(theStartDateTime))
                            {
                                AddChartData(theRowCells, theDate, theTime, ref chart_data);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one value for the current chart row. The column key is sDate, a space and sTime; an
        /// existing column with that key is reused, otherwise a new one is made. It then takes the
        /// first grid cell whose column name is the row's label name (fields tab) or sel_col_name
        /// (objects tab) and stores its text under that column, at most one cell per call.
        /// </summary>
        private void AddChartData(CellsCollection theCells, string sDate, string sTime, ref ChartData chart_data)
        {
            bool bSaved = false;
            bool bFound = false;
            int iCurrentCol = 0;

            //Search for a column first.
            //If one isn't found, create one.
            foreach (ChartData.ChartColumn chartCol in chart_data.ChartColumnList)
            {
                // Date and Time
                if (chartCol.ChartColDesc == (sDate + " " + sTime) )
                {
                    iCurrentCol = chartCol.ChartColId;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                // The second argument is the date alone; the key keeps date and time so
                // quarter-hour points of one day stay separate.
                chart_data.AddChartColumn(sDate + " " + sTime, sDate);
                iCurrentCol = chart_data.CurrentChartColId;
            }

            foreach (ChartData.ChartRow aRow in chart_data.ChartRowList)
            {
                if (aRow.ChartRowId == chart_data.CurrentChartRowId)
                {
                    
                    foreach (UltraGridCell theCell in theCells)
                    {
                        if (tabChartTypes.SelectedTab == tabChartTypes.Tabs[0])
                        {
                            if (theCell.Column.ToString() == aRow.ChartRowLabelName)  // label column
                            {
                                foreach (ChartData.ChartColumn chartCol in chart_data.ChartColumnList)
                                {
                                    if (chartCol.ChartColId == iCurrentCol)
                                    {
                                        aRow.AddChartRowCell(chartCol.ChartColId, theCell.Value.ToString());
                                        bSaved = true;
                                        break;
                                    }
                                }
                                if (bSaved)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (theCell.Column.ToString() == sel_col_name)  // label column
                            {
                                foreach (ChartData.ChartColumn chartCol in chart_data.ChartColumnList)
                                {
                                    if (chartCol.ChartColId == iCurrentCol)
                                    {
                                        aRow.AddChartRowCell(chartCol.ChartColId, theCell.Value.ToString());
                                        bSaved = true;
                                        break;
                                    }
                                }
                                if (bSaved)
                                {
                                    break;
                                }
                            }
                        }

                        if (bSaved) 
                        {
                            break;
                        }
                    }
                    
                    break;
                }
            }
        }
        
        /// <summary>
        /// Inclusive date test: the boundaries match by equality, anything else must lie strictly
        /// between start_date and end_date. All three strings go through DateTime.Parse, which
        /// throws on unparseable text.
        /// </summary>
        private bool IsDateIncludedInStartAndEndDates(string theDate)
        {
            bool bValid = false;

            System.DateTime sDate = DateTime.Parse(start_date);
            System.DateTime eDate = DateTime.Parse(end_date);
            System.DateTime tDate = DateTime.Parse(theDate);

            if (tDate == sDate || tDate == eDate)
            {
                bValid = true;
            }
            else
            {
                if (System.DateTime.Compare(sDate, tDate) < 0 && System.DateTime.Compare(eDate, tDate) > 0)
                    bValid = true;
            }

            return bValid;
        }

        /// <summary>
        /// Date-and-time window. Same start and end date: time between start and end time,
        /// inclusive. First day: at or after the start time. Last day: at or before the end time.
        /// Days strictly between accept any time. Example, 8:00 AM to 5:00 PM across three days:
        /// 7:45 AM fails on day one but passes on day two; 5:15 PM fails on day three.
        /// </summary>
        private bool IsTimeIncludedInStartAndEndDatesAndTimes(string theDate, string theTime)
        {
            bool bValid = false;

            System.DateTime sDate = DateTime.Parse(start_date);
            System.DateTime eDate = DateTime.Parse(end_date);
            System.DateTime tDate = DateTime.Parse(theDate);

            System.DateTime sTime = DateTime.Parse(start_time);
            System.DateTime eTime = DateTime.Parse(end_time);
            System.DateTime tTime = DateTime.Parse(theTime);

            if (tDate == sDate || tDate == eDate)
            {
                if (System.DateTime.Compare(sDate, eDate) == 0)  // Dates are the same
                {
                    if ((tTime.TimeOfDay == sTime.TimeOfDay || tTime.TimeOfDay > sTime.TimeOfDay) &&
                        (tTime.TimeOfDay == eTime.TimeOfDay || tTime.TimeOfDay < eTime.TimeOfDay))
                    {
                        bValid = true;
                    }
                }
                else if (tDate == sDate) // First day
                {
                    if (tTime.TimeOfDay == sTime.TimeOfDay || tTime.TimeOfDay > sTime.TimeOfDay)
                    {
                        bValid = true;
                    }
                }
                else  // Last day
                {
                    if (tTime.TimeOfDay == eTime.TimeOfDay || tTime.TimeOfDay < eTime.TimeOfDay)
                    {
                        bValid = true;
                    }
                }
            }
            else
            {
                if (System.DateTime.Compare(sDate, tDate) < 0 && System.DateTime.Compare(eDate, tDate) > 0)
                    bValid = true;
            }

            return bValid;
        }

        /// <summary>
        /// True when the text parses as a DateTime; only FormatException is caught, so an empty
        /// string gives false.
        /// </summary>
        public bool IsDate(object inValue)
        {
            try
            {
                System.DateTime.Parse(inValue.ToString());
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the Label column once, then a double column per chart column. Any exception thrown
        /// while adding ends the loop silently.
        /// </summary>
        private void CreateDataSourceColumnsFromChartData(ChartData chart_data)
        {
            try
            {
                if(!this.ultraDataSource.Band.Columns.Contains("Label"))
                    this.ultraDataSource.Band.Columns.Add("Label", typeof(String));

                foreach (ChartData.ChartColumn chartCol in chart_data.ChartColumnList)
                {
                    ultraDataSource.Band.Columns.Add(chartCol.ChartColDesc, typeof(double));
                }
            }
            catch (Exception)
            {
            }
        }
                
        /// <summary>
        /// Orders band columns by their keys parsed as dates. A key that does not parse takes
        /// DateTime.Now, read separately for each side, so it sorts after past dates; any exception
        /// makes the pair compare equal.
        /// </summary>
        public class DateTimeColumnComparer : IComparer
        {
            ReportChart m_rc;

            public DateTimeColumnComparer(ReportChart rc)
            {
                m_rc = rc;
            }

            public int Compare(Object dc1, Object dc2)
            {
                try
                {
                    System.DateTime d1 = DateTime.Now;
                    System.DateTime d2 = DateTime.Now;

                    if (dc1 is UltraDataColumn)
                    {
                        UltraDataColumn theColumn = (UltraDataColumn)dc1;

                        if (m_rc.IsDate(theColumn.Key))
                        {
                            d1 = DateTime.Parse(theColumn.Key);
                        }
                    }
                    
                    if (dc2 is UltraDataColumn)
                    {
                        UltraDataColumn theColumn = (UltraDataColumn)dc2;
                        
                        if (m_rc.IsDate(theColumn.Key))
                        {
                            d2 = DateTime.Parse(theColumn.Key);
                        }
                    }

                    return (d1).CompareTo(d2);
                }
                catch (Exception ex)
                {
                    String err = ex.Message;
                }

                return 0;
            }
        }

        /// <summary>
        /// Finds the named object's id in the LEVEL0 to LEVEL5 tables, in the dataset's table
        /// order, and records which table held it. The parameter hides the field of the same name.
        /// The test at the top of each table stops the scan after a match, but an id of 0 does not
        /// stop it; no match leaves object_id 0 and object_level_tablename unchanged.
        /// </summary>
        private void GetObjectIDAndObjectName(string object_name)
        {
            object_id = 0;
            foreach (DataTable theTable in reportview_dataSource.Tables)
            {
                if (object_id != 0)  // allow early exit
                    break;

                switch (theTable.TableName)
                {
                    case "LEVEL0":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            if (object_name == (string)theRow["LevelName"])
                            {
                                object_id = (int)theRow["LEVEL0ID"];
                                object_level_tablename = "LEVEL0";
                                break;
                            }
                        }
                        break;

                    case "LEVEL1":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            if (object_name == (string)theRow["LevelName"])
                            {
                                object_id = (int)theRow["LEVEL1ID"];
                                object_level_tablename = "LEVEL1";
                                break;
                            }
                        }
                        break;

                    case "LEVEL2":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            if (object_name == (string)theRow["LevelName"])
                            {
                                object_id = (int)theRow["LEVEL2ID"];
                                object_level_tablename = "LEVEL2";
                                break;
                            }
                        }
                        break;

                    case "LEVEL3":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            if (object_name == (string)theRow["LevelName"])
                            {
                                object_id = (int)theRow["LEVEL3ID"];
                                object_level_tablename = "LEVEL3";
                                break;
                            }
                        }
                        break;

                    case "LEVEL4":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            if (object_name == (string)theRow["LevelName"])
                            {
                                object_id = (int)theRow["LEVEL4ID"];
                                object_level_tablename = "LEVEL4";
                                break;
                            }
                        }
                        break;

                    case "LEVEL5":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            if (object_name == (string)theRow["LevelName"])
                            {
                                object_id = (int)theRow["LEVEL5ID"];
                                object_level_tablename = "LEVEL5";
                                break;
                            }
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// Builds tblObjects from the LEVEL tables in dataset order, one row per object with its
        /// id, name, level number and running position, binds it to fieldsObject and selects the
        /// entry named object_name. When several rows share that name the last one wins; with no
        /// match the first entry is selected.
        /// </summary>
        private void LoadFieldsObjectDropdown()
        {
            tblObjects = new DataTable("tblObjects");
            tblObjects.Columns.Add("Value", typeof(System.Int32));
            tblObjects.Columns.Add("Display", typeof(System.String));
            tblObjects.Columns.Add("Level", typeof(System.Int32));
            tblObjects.Columns.Add("Index", typeof(System.Int32));

            string theDisplay;
            int theID = -1;
            int iCurIndex = 0;
            int row_index = 0;

            foreach (DataTable theTable in reportview_dataSource.Tables)
            {
                switch (theTable.TableName)
                {
                    case "LEVEL0":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            theDisplay = (string)theRow["LevelName"];
                            theID = (int)theRow["LEVEL0ID"];
                            tblObjects.Rows.Add(new object[] { theID, theDisplay, 0, row_index });
                            if (theDisplay == object_name)
                            {
                                iCurIndex = row_index;
                            }
                            row_index++;
                        }
                        break;

                    case "LEVEL1":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            theDisplay = (string)theRow["LevelName"];
                            theID = (int)theRow["LEVEL1ID"];
                            tblObjects.Rows.Add(new object[] { theID, theDisplay, 1, row_index });
                            if (theDisplay == object_name)
                            {
                                iCurIndex = row_index;
                            }
                            row_index++;
                        }
                        break;

                    case "LEVEL2":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            theDisplay = (string)theRow["LevelName"];
                            theID = (int)theRow["LEVEL2ID"];
                            tblObjects.Rows.Add(new object[] { theID, theDisplay, 2, row_index });
                            if (theDisplay == object_name)
                            {
                                iCurIndex = row_index;
                            }
                            row_index++;
                        }
                        break;

                    case "LEVEL3":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            theDisplay = (string)theRow["LevelName"];
                            theID = (int)theRow["LEVEL3ID"];
                            tblObjects.Rows.Add(new object[] { theID, theDisplay, 3, row_index });
                            if (theDisplay == object_name)
                            {
                                iCurIndex = row_index;
                            }
                            row_index++;
                        }
                        break;

                    case "LEVEL4":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            theDisplay = (string)theRow["LevelName"];
                            theID = (int)theRow["LEVEL4ID"];
                            tblObjects.Rows.Add(new object[] { theID, theDisplay, 4, row_index });
                            if (theDisplay == object_name)
                            {
                                iCurIndex = row_index;
                            }
                            row_index++;
                        }
                        break;

                    case "LEVEL5":
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            theDisplay = (string)theRow["LevelName"];
                            theID = (int)theRow["LEVEL5ID"];
                            tblObjects.Rows.Add(new object[] { theID, theDisplay, 5, row_index });
                            if (theDisplay == object_name)
                            {
                                iCurIndex = row_index;
                            }
                            row_index++;
                        }
                        break;
                }
            }

            // Unsorted so that Index equals the combo position, which later code selects by.
            this.fieldsObject.Sorted  = false;
            fieldsObject.DataSource = tblObjects;
            fieldsObject.ValueMember = "Value";
            fieldsObject.DisplayMember = "Display";

            if (tblObjects.Rows.Count > 0 && this.fieldsObject.Items.Count > iCurIndex)
            {
                // Setting the index also fires fieldsObject_SelectedIndexChanged; the next two
                // lines set the same hold_ values directly.
                fieldsObject.SelectedIndex = iCurIndex;
                hold_object_name = ((System.Data.DataRowView)(fieldsObject.SelectedItem)).Row[1].ToString();
                hold_object_id = (int)(((System.Data.DataRowView)(fieldsObject.SelectedItem)).Row[0]);
            }
        }

        /// <summary>
        /// Tracks the picked object in the hold_ fields; nothing reloads until Apply.
        /// </summary>
        private void fieldsObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            hold_object_name = ((System.Data.DataRowView)(fieldsObject.SelectedItem)).Row[1].ToString();
            hold_object_id = (int)(((System.Data.DataRowView)(fieldsObject.SelectedItem)).Row[0]);
        }
        
        /// <summary>
        /// Builds tblFields from the report layout: for each column group checked in the criteria,
        /// each data group checked there, and each metric valid for that column group and marked
        /// IsValidForAcdSystem, one field row. Display text joins group, data group and caption;
        /// the grid key is a prefix plus the metric name. Only the two historical report types fill
        /// it; others leave it empty.
        /// </summary>
        private void LoadFieldsFieldsCheckedListBox()
        {
            tblFields = new DataTable("tblFields");
            tblFields.Columns.Add("IndexNo", typeof(System.Int32));
            tblFields.Columns.Add("DisplayName", typeof(System.String));
            tblFields.Columns.Add("SGName", typeof(System.String));
            tblFields.Columns.Add("GroupName", typeof(System.String));
            tblFields.Columns.Add("PrefixAndColName", typeof(System.String));

            int idIndex = 0;
            
            string sDisplayName;
            string sgName;
            string grpName;
            string theColumnPrefixAndName;
            string columnPrefix;

            if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                foreach (BaseReportLayout.ColumnGroupDesc theColumnDesc in sg_perf_data.ColumnGroupList)
                {
                    // Which services were checked?
                    if (ColumnGrpForSGNameChecked(theColumnDesc.ColumnGroupName))
                    {
                        foreach (BaseReportLayout.DataGroupItem theDataGroup in sg_perf_data.DataGroupItemList)
                        {
                            // Which Data Groups were checked?
                            if (DataGrpForDataGrpNameChecked(theDataGroup.Name))
                            {
                                // The "Total" column group uses "Tot" as its key prefix: data
                                // group suffix X with metric M gives "TotXM" under Total and the
                                // group name followed by "XM" under any other group.
                                if (theColumnDesc.ColumnGroupName == "Total")
                                {
                                    columnPrefix = "Tot" + theDataGroup.GridGroupKeySuffix;
                                }
                                else
                                {
                                    columnPrefix = theColumnDesc.ColumnGroupName + theDataGroup.GridGroupKeySuffix;
                                }

                                if (theDataGroup.DataGroupColItemList != null)
                                {
                                    foreach (BaseReportLayout.DataGroupItem.DataGroupColumn theMetric in theDataGroup.DataGroupColItemList)
                                    {
                                        if (theMetric.IsValidForColumnGroup(theColumnDesc.ColumnGroupId) &&
                                            theMetric.IsValidForAcdSystem == true)
                                        {
                                            // Line breaks in the caption become spaces so the text
                                            // fits one list line.
                                            sDisplayName = theColumnDesc.ColumnGroupName + " " + theDataGroup.Name + " " + theMetric.ItemCaption.Replace("\n", " ");
                                            sgName = theColumnDesc.ColumnGroupName; // Service Grp/Pool
                                            grpName = theDataGroup.Name;
                                            theColumnPrefixAndName = columnPrefix + theMetric.Name;

                                            tblFields.Rows.Add(new object[] { idIndex, sDisplayName, sgName, grpName, theColumnPrefixAndName });
                                            idIndex++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
            {
                foreach (BaseReportLayout.ColumnGroupDesc theColumnDesc in agent_perf_data.ColumnGroupList)
                {
                    // Which services were checked?
                    if (ColumnGrpForSGNameChecked(theColumnDesc.ColumnGroupName))
                    {
                        foreach (BaseReportLayout.DataGroupItem theDataGroup in agent_perf_data.DataGroupItemList)
                        {
                            // Which Data Groups were checked?
                            if (DataGrpForDataGrpNameChecked(theDataGroup.Name))
                            {
                                if (theColumnDesc.ColumnGroupName == "Total")
                                {
                                    columnPrefix = "Tot" + theDataGroup.GridGroupKeySuffix;
                                }
                                else
                                {
                                    columnPrefix = theColumnDesc.ColumnGroupName + theDataGroup.GridGroupKeySuffix;
                                }

                                if (theDataGroup.DataGroupColItemList != null)
                                {
                                    foreach (BaseReportLayout.DataGroupItem.DataGroupColumn theMetric in theDataGroup.DataGroupColItemList)
                                    {
                                        if (theMetric.IsValidForColumnGroup(theColumnDesc.ColumnGroupId) &&
                                            theMetric.IsValidForAcdSystem == true)
                                        {
                                            sDisplayName = theColumnDesc.ColumnGroupName + " " + theDataGroup.Name + " " + theMetric.ItemCaption.Replace("\n", " ");
                                            sgName = theColumnDesc.ColumnGroupName; // Service Grp/Pool
                                            grpName = theDataGroup.Name;
                                            theColumnPrefixAndName = columnPrefix + theMetric.Name;

                                            tblFields.Rows.Add(new object[] { idIndex, sDisplayName, sgName, grpName, theColumnPrefixAndName });
                                            idIndex++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Unsorted, in tblFields order, which listbxFieldsToChart repeats; the field whose key
            // equals sel_col_name starts checked.
            this.fieldsFields.Sorted = false;
            foreach (DataRow theRow in tblFields.Rows)
            {
                this.fieldsFields.Items.Add((string)theRow["DisplayName"], (string)theRow["PrefixAndColName"] == sel_col_name);
            }
        }
        
        /// <summary>
        /// True when the criteria list has a checked entry with this name; an unchecked entry with
        /// the same name does not end the scan.
        /// </summary>
        private bool ColumnGrpForSGNameChecked(string sg_name)
        {
            bool b_return_value = false;
            
            foreach (Criteria.ColumnGroupItem theSG in criteria_object.ColumnGroupList)
            {
                if (theSG.Name == sg_name)
                {
                    if (theSG.Checked == true)
                    {
                        // Found it!
                        b_return_value = true;
                        break;
                    }
                }
            }

            return b_return_value;
        }

        /// <summary>
        /// Same test for data groups.
        /// </summary>
        private bool DataGrpForDataGrpNameChecked(string dg_name)
        {
            bool b_return_value = false;

            foreach (Criteria.DataGroupItem theDG in criteria_object.DataGroupList)
            {
                if (theDG.Name == dg_name)
                {
                    if (theDG.Checked == true)
                    {
                        // Found it!
                        b_return_value = true;
                        break;
                    }
                }
            }

            return b_return_value;
        }
                
        /// <summary>
        /// Binds objectsField to tblFields, showing display text with PrefixAndColName as value,
        /// and selects sel_col_name's row by IndexNo, else the first field. With an empty table
        /// nothing is selected and hold_sel_col_name stays unset.
        /// </summary>
        private void LoadObjectsFieldDropdown()
        {
            this.objectsField.Sorted = false;

            objectsField.DataSource = tblFields;
            objectsField.ValueMember = "PrefixAndColName";
            objectsField.DisplayMember = "DisplayName";

            int iCurIndex = 0;
            foreach (DataRow theRow in tblFields.Rows)
            {
                if (theRow["PrefixAndColName"].ToString() == sel_col_name)
                {
                    iCurIndex = (int)theRow["IndexNo"];
                    break;
                }
            }

            if (this.objectsField.Items.Count > iCurIndex)
            {
                objectsField.SelectedIndex = iCurIndex;
                hold_sel_col_name = (string)(((System.Data.DataRowView)(objectsField.SelectedItem)).Row[4]);
            }
        }
         
        /// <summary>
        /// Row[4] is PrefixAndColName; it waits in hold_sel_col_name until Apply.
        /// </summary>
        private void objectsField_SelectedIndexChanged(object sender, EventArgs e)
        {
            hold_sel_col_name = (string)(((System.Data.DataRowView)(objectsField.SelectedItem)).Row[4]);
        }
        
        /// <summary>
        /// One item per tblObjects row in the same order, so tblObjects' Index is also the list
        /// position; the current object starts checked.
        /// </summary>
        private void LoadObjectsObjectsCheckedListBox()
        {
            this.objectsObjects.Sorted = false;
            foreach (DataRow theRow in tblObjects.Rows)
            {
                string str = theRow["Display"].ToString();

                this.objectsObjects.Items.Add(str, str == object_name);
            }
        }
        
        /// <summary>
        /// Fills cboAdHocFrequency with the detail levels the criteria include, always in the order
        /// quarter hour, hour, day, then week or month, and takes the finest as time_per_dtl_lvl
        /// (quarter hour when none). Selecting an item fires
        /// cboAdHocFrequency_SelectedIndexChanged, which resets the level from it. Example: hour
        /// and day enabled give Hour and Day; normally Hour stays, with overrideFrequencyToHighest
        /// Day is selected and the level becomes DayTotal.
        /// </summary>
        private void LoadFrequencyDropdown()
        {
            if(criteria_object.ReptDetailQtrHour)
                cboAdHocFrequency.Items.Add(qtr_hour_desc);
            if (criteria_object.ReptDetailHour)
                cboAdHocFrequency.Items.Add(hour_desc);
            if (criteria_object.ReptDetailDayTotal)
                cboAdHocFrequency.Items.Add(day_total_desc);
            if (criteria_object.ReptDetailWeekOrMoTotal)
            {
                if (criteria_object.ReptDetlWeekOrMonth == (int)RptViewerTypes.CriteriaTypes.ReptDetailWeekOrMoType.WeekTotals)
                    cboAdHocFrequency.Items.Add(week_total_desc);
                else
                    cboAdHocFrequency.Items.Add(month_total_desc);
            }

            if(criteria_object.ReptDetailQtrHour)
                time_per_dtl_lvl = TimePerDetailLevel.QtrHour;
            else if (criteria_object.ReptDetailHour)
                time_per_dtl_lvl = TimePerDetailLevel.Hour;
            else if (criteria_object.ReptDetailDayTotal)
                time_per_dtl_lvl = TimePerDetailLevel.DayTotal;
            else if (criteria_object.ReptDetailWeekOrMoTotal)
            {
                if (criteria_object.ReptDetlWeekOrMonth == (int)RptViewerTypes.CriteriaTypes.ReptDetailWeekOrMoType.WeekTotals)
                    time_per_dtl_lvl = TimePerDetailLevel.WeekTotal;
                else
                    time_per_dtl_lvl = TimePerDetailLevel.MonthTotal;
            }
            else
                time_per_dtl_lvl = TimePerDetailLevel.QtrHour;

            // The handler fired here also assigns template_frequency's item; that combo is still
            // empty now and is filled later.
            if (!(overrideFrequencyToHighest))
                cboAdHocFrequency.SelectedIndex = 0;
            else
                cboAdHocFrequency.SelectedIndex = (cboAdHocFrequency.Items.Count - 1);

            this.toolTip1.SetToolTip(this.cboAdHocFrequency, "Frequency options shown are limited to those selected in the report.");
        }

        /// <summary>
        /// Index 0 is the fields chart and index 1 the objects chart, matching ChartFrontType;
        /// other report types get only the first entry.
        /// </summary>
        private void LoadFrontChartDropdown()
        {
            cboFrontChart.Items.Add("Fields Chart");

            if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                cboFrontChart.Items.Add("Service Groups Chart");
            }
            else if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
            {
                cboFrontChart.Items.Add("Agents Chart");
            }

            if (cboFrontChart.Items.Count > 0)
                cboFrontChart.SelectedIndex = 0;

            this.toolTip1.SetToolTip(this.cboFrontChart, "Front chart option identifies the type that will be initially viewed on top for the chart template.");
        }

        /// <summary>
        /// Mirrors a check on the ad hoc field list to the template list at the same index;
        /// ItemCheck fires before the state changes, hence e.NewValue. The guard stops the template
        /// list's handler from echoing back, and nothing mirrors before the first display.
        /// </summary>
        private void fieldsFields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!bRedisplayingChart && bInitialChartDisplayed)
            {
                bRedisplayingChart = true;

                if (e.NewValue == CheckState.Checked)
                {
                    listbxFieldsToChart.SetItemChecked(e.Index, true);
                }
                else
                {
                    listbxFieldsToChart.SetItemChecked(e.Index, false);
                }

                bRedisplayingChart = false;
            }
        }
        
        /// <summary>
        /// Same mirroring in the other direction.
        /// </summary>
        private void listbxFieldsToChart_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!bRedisplayingChart && bInitialChartDisplayed)
            {
                bRedisplayingChart = true;

                if (e.NewValue == CheckState.Checked)
                {
                    fieldsFields.SetItemChecked(e.Index, true);
                }
                else
                {
                    fieldsFields.SetItemChecked(e.Index, false);
                }

                bRedisplayingChart = false;
            }
        }

        /// <summary>
        /// Any switch between the two chart tabs enables the chart style group.
        /// </summary>
        private void tabChartTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.chartStyle.Enabled = true;
        }

        /// <summary>
        /// Shows or hides the legend at once and copies the state to the template checkbox; the
        /// guard keeps that copy from firing back.
        /// </summary>
        private void showLegend_CheckedChanged(object sender, EventArgs e)
        {
            if (!bRedisplayingChart)
            {
                this.ultraChart1.Legend.Visible = showLegend.Checked;

                bRedisplayingChart = true;
                this.template_showlegend.Checked = this.showLegend.Checked;
                bRedisplayingChart = false;
            }
        }

        /// <summary>
        /// Same for the template checkbox, copying to the ad hoc one.
        /// </summary>
        private void template_showlegend_CheckedChanged(object sender, EventArgs e)
        {
            if (!bRedisplayingChart)
            {
                this.ultraChart1.Legend.Visible = this.template_showlegend.Checked;

                bRedisplayingChart = true;
                this.showLegend.Checked = this.template_showlegend.Checked;
                bRedisplayingChart = false;
            }
        }

        /// <summary>
        /// Applies the chosen style and copies the index to the template combo, which holds the
        /// same sorted items.
        /// </summary>
        private void style_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bRedisplayingChart)
            {
                SetChartStyle(this.style.SelectedIndex);
                
                bRedisplayingChart = true;
                if(this.template_style.Items.Count > this.style.SelectedIndex)
                    this.template_style.SelectedIndex = this.style.SelectedIndex;
                bRedisplayingChart = false;
            }            
        }

        /// <summary>
        /// Same for the template combo, copying to the ad hoc one.
        /// </summary>
        private void template_style_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bRedisplayingChart)
            {
                SetChartStyle(this.template_style.SelectedIndex);

                bRedisplayingChart = true;
                if (this.style.Items.Count > this.template_style.SelectedIndex)
                    this.style.SelectedIndex = this.template_style.SelectedIndex;
                bRedisplayingChart = false;
            }            
        }

        /// <summary>
        /// Values match the cboFrontChart and tabChartTypes positions.
        /// </summary>
        public enum ChartFrontType
        {
            FieldsChart = 0,
            ObjectsChart = 1
        }

        public enum ChartTabType
        {
            FieldsChartTab = 0,
            ObjectsChartTab = 1
        }

        /// <summary>
        /// Values match the positions of the sorted style items, so a combo index can be cast
        /// straight to this enum.
        /// </summary>
        public enum ChartingStyle
        {            
            AreaStyle = 0,
            ColumnStyle = 1,
            LineStyle = 2,
            SplineStyle = 3,
            SplineAreaStyle = 4,
            StackAreaStyle = 5,
            StackLineStyle = 6,
            StackSplineStyle = 7,
            StackSplineAreaStyle = 8
        }

        /// <summary>
        /// Handler type for SetUpForPrintFromOTClient.
        /// </summary>
        public delegate void SetUpForPrintFromOTClientHandler(ReportView rv);

        /// <summary>
        /// Maps a style index to a chart type; after the first display each change also rebuilds
        /// the labels and redraws. An index outside the enum, such as -1, changes nothing.
        /// </summary>
        private void SetChartStyle(int sel_index)
        {
            switch (sel_index)
            {
                case (int)ChartingStyle.AreaStyle: //"Area"
                    this.ultraChart1.ChartType = ChartType.AreaChart;
                    if (this.bInitialChartDisplayed)
                    {                                    
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.ColumnStyle: //"Column"
                    this.ultraChart1.ChartType = ChartType.ColumnChart;
                    if (this.bInitialChartDisplayed)
                    {                                    
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.LineStyle: //"Line"
                    this.ultraChart1.ChartType = ChartType.LineChart;
                    if (this.bInitialChartDisplayed)
                    {                                    
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.SplineStyle: //"Spline"
                    this.ultraChart1.ChartType = ChartType.SplineChart;
                    if (this.bInitialChartDisplayed)
                    {                                   
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.SplineAreaStyle: //"SplineArea"
                    this.ultraChart1.ChartType = ChartType.SplineAreaChart;
                    if (this.bInitialChartDisplayed)
                    {                                    
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.StackAreaStyle: //"StackArea"
                    this.ultraChart1.ChartType = ChartType.StackAreaChart;
                    if (this.bInitialChartDisplayed)
                    {                                    
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.StackLineStyle: //"StackLine"
                    this.ultraChart1.ChartType = ChartType.StackLineChart;
                    if (this.bInitialChartDisplayed)
                    {                                    
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.StackSplineStyle: //"StackSpline"
                    this.ultraChart1.ChartType = ChartType.StackSplineChart;
                    if (this.bInitialChartDisplayed)
                    {                                    
                        RedisplayChartForNewChartType();
                    }
                    break;

                case (int)ChartingStyle.StackSplineAreaStyle: //"StackSplineArea"
                    this.ultraChart1.ChartType = ChartType.StackSplineAreaChart;
                    if (this.bInitialChartDisplayed)
                    {                                   
                        RedisplayChartForNewChartType();
                    }
                    break;
            }
        }

        /// <summary>
        /// Label renderers are reinstalled before display so the new chart type draws with them.
        /// </summary>
        private void RedisplayChartForNewChartType()
        {
            SetCustomLabelHash();
            displayChart();
        }
        
        /// <summary>
        /// Sets the level from the chosen text and copies the item to the template combo. That
        /// fires the template handler, which assigns the same item back; with no index change no
        /// further event follows. Data reloads only on Apply.
        /// </summary>
        private void cboAdHocFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTimePeriodDetlLevel(cboAdHocFrequency.SelectedItem.ToString());
            template_frequency.SelectedItem = cboAdHocFrequency.SelectedItem;
        }

        /// <summary>
        /// Same for the template combo, copying to the ad hoc one.
        /// </summary>
        private void template_frequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTimePeriodDetlLevel(template_frequency.SelectedItem.ToString());
            cboAdHocFrequency.SelectedItem = template_frequency.SelectedItem;
        }

        /// <summary>
        /// Ordered from finest to coarsest.
        /// </summary>
        public enum TimePerDetailLevel
        {
            QtrHour = 0,
            Hour = 1,
            DayTotal = 2,
            WeekTotal = 3,
            MonthTotal = 4
        }

        /// <summary>
        /// Text that matches no frequency constant leaves the level unchanged.
        /// </summary>
        private void SetTimePeriodDetlLevel(string sel_item)
        {
            switch (sel_item)
            {
                case qtr_hour_desc:
                    time_per_dtl_lvl = TimePerDetailLevel.QtrHour;
                    break;

                case hour_desc:
                    time_per_dtl_lvl = TimePerDetailLevel.Hour;
                    break;

                case day_total_desc:
                    time_per_dtl_lvl = TimePerDetailLevel.DayTotal;
                    break;

                case week_total_desc:
                    time_per_dtl_lvl = TimePerDetailLevel.WeekTotal;
                    break;

                case month_total_desc:
                    time_per_dtl_lvl = TimePerDetailLevel.MonthTotal;
                    break;
            }
        }

        /// <summary>
        /// Replaces the chart's invalid-data text with a message in 12 point bold black.
        /// </summary>
        private void ultraChart1_InvalidDataReceived(object sender, Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e)
        {
            e.Text = "Not enough Rows or Columns to Chart Data...Please try again.";

            LabelStyle theLabelStyle = new LabelStyle();
            theLabelStyle.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
            theLabelStyle.FontColor = Color.Black;

            e.LabelStyle = theLabelStyle;
        }

        /// <summary>
        /// Right-click shows the popup. The event's coordinates are relative to the chart, which is
        /// docked at this control's origin, so converting with this control's PointToScreen places
        /// the menu at the pointer.
        /// </summary>
        private void ultraChart1_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            if (e.Button == MouseButtons.Right && this.theChartViewMenu != null)
            {
                this.theChartViewMenu.ShowPopup(this.PointToScreen(p), this);                
            }
        }

        /// <summary>
        /// Dispatches menu clicks by tool key. Print without a SetUpForPrintFromOTClient handler
        /// prints landscape to the printer picked in rc_printDialog, carrying over only the printer
        /// name; with a handler it hands off to the controller.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "format_y_axis" || e.Tool.Key == "format_x_axis")
            {
                if (e.Tool.Key == "format_y_axis")
                {
                    OpenFormatYAxisDialog();
                }
                else if (e.Tool.Key == "format_x_axis")
                {
                    OpenFormatXAxisDialog();
                }
            }
            else if (e.Tool.Key == "print")
            {
                // Open up a printer dialog and print the current chart
                if (SetUpForPrintFromOTClient == null)
                {
                    if (rc_printDialog.ShowDialog() == DialogResult.OK)
                    {
                        this.PrinterName = this.rc_printDialog.PrinterSettings.PrinterName;

                        System.Drawing.Printing.PrinterSettings theSettings = new System.Drawing.Printing.PrinterSettings();
                        theSettings.PrinterName = this.PrinterName;
                        System.Drawing.Printing.PageSettings pSettings = new System.Drawing.Printing.PageSettings();
                        pSettings.Landscape = true;
                        this.theChart.PrintChart(theSettings, pSettings);
                    }
                }
                else
                {
                    controller.RaiseSetupPrintFromOTClientForChart(controller);
                }
            }
        }

        /// <summary>
        /// Opens FormatAxis for the y axis, seeded with every current setting; nothing changes
        /// unless the user confirms. The icon comes from image slot 0.
        /// </summary>
        private void OpenFormatYAxisDialog()
        {
            FormatAxis.XorYAxisFormattedTypes temp_XorYAxisFormatted = this.m_XorYAxisFormatted;

            FormatAxis dlgFormatAxis = null;

            //YAxis
            temp_XorYAxisFormatted = FormatAxis.XorYAxisFormattedTypes.YAxis;

            System.Drawing.Bitmap bmpY = new System.Drawing.Bitmap(rch_imageList.Images[0]);
            dlgFormatAxis = new FormatAxis(
                                System.Drawing.Icon.FromHandle(bmpY.GetHicon()),
                                "Format Y Axis",
                                temp_XorYAxisFormatted,
                                m_chart_title,
                                m_chart_title_font_size,
                                m_blnBoldChartTitle,
                                m_y_label_type,
                                m_y_label_font_size,
                                m_x_label_font_size,
                                m_blnBoldYLabel,
                                m_blnBoldXLabel,
                                m_blnYAutoScale,
                                m_y_label_min_scale,
                                m_y_label_max_scale,
                                m_y_label_decimals,
                                m_blnXLabelFormatTime,
                                m_blnXFormat12HrTime,
                                m_blnXLabelFormatDate,
                                m_blnXFormatMoDayDate);
            
            ResetAndApplyFormatAxisSettings(ref dlgFormatAxis, temp_XorYAxisFormatted);
        }

        /// <summary>
        /// Same for the x axis, with the icon from image slot 1.
        /// </summary>
        private void OpenFormatXAxisDialog()
        {
            FormatAxis.XorYAxisFormattedTypes temp_XorYAxisFormatted = this.m_XorYAxisFormatted;

            FormatAxis dlgFormatAxis = null;

            //XAxis
            temp_XorYAxisFormatted = FormatAxis.XorYAxisFormattedTypes.XAxis;

            System.Drawing.Bitmap bmpX = new System.Drawing.Bitmap(rch_imageList.Images[1]);
            dlgFormatAxis = new FormatAxis(
                                    System.Drawing.Icon.FromHandle(bmpX.GetHicon()),
                                    "Format X Axis",
                                    temp_XorYAxisFormatted,
                                    m_chart_title,
                                    m_chart_title_font_size,
                                    m_blnBoldChartTitle,
                                    m_y_label_type,
                                    m_y_label_font_size,
                                    m_x_label_font_size,
                                    m_blnBoldYLabel,
                                    m_blnBoldXLabel,
                                    m_blnYAutoScale,
                                    m_y_label_min_scale,
                                    m_y_label_max_scale,
                                    m_y_label_decimals,
                                    m_blnXLabelFormatTime,
                                    m_blnXFormat12HrTime,
                                    m_blnXLabelFormatDate,
                                    m_blnXFormatMoDayDate);

            ResetAndApplyFormatAxisSettings(ref dlgFormatAxis, temp_XorYAxisFormatted);
        }

        /// <summary>
        /// Shows the dialog modally; on OK it copies every returned setting, records which axis was
        /// edited and applies that axis. Any other result keeps all settings.
        /// </summary>
        private void ResetAndApplyFormatAxisSettings(ref FormatAxis dlgFormatAxis, FormatAxis.XorYAxisFormattedTypes temp_XorYAxisFormatted)
        {
            dlgFormatAxis.ShowDialog();

            if (dlgFormatAxis.FormatDialogResult == DialogResult.OK)
            {
                m_XorYAxisFormatted = temp_XorYAxisFormatted;

                m_chart_title = dlgFormatAxis.ChartTitle;
                m_chart_title_font_size = dlgFormatAxis.ChartTitleFontSize;
                m_blnBoldChartTitle = dlgFormatAxis.ChartTitleBold;
                m_y_label_type = dlgFormatAxis.YLabelType;
                m_y_label_font_size = dlgFormatAxis.YLabelFontSize;
                m_x_label_font_size = dlgFormatAxis.XLabelFontSize;
                m_blnBoldYLabel = dlgFormatAxis.YLabelBold;
                m_blnBoldXLabel = dlgFormatAxis.XLabelBold;
                m_blnYAutoScale = dlgFormatAxis.YLabelAutoScale;
                m_y_label_min_scale = dlgFormatAxis.YLabelMinScale;
                m_y_label_max_scale = dlgFormatAxis.YLabelMaxScale;
                m_y_label_decimals = dlgFormatAxis.YLabelDecimals;
                m_blnXLabelFormatTime = dlgFormatAxis.XLabelFormatTime;
                m_blnXFormat12HrTime = dlgFormatAxis.XFormat12HrTime;
                m_blnXLabelFormatDate = dlgFormatAxis.XLabelFormatDate;
                m_blnXFormatMoDayDate = dlgFormatAxis.XFormatMoDayDate;

                ApplyFormatAxisSettings();
            }
        }

        private void btnYAxis_Click(object sender, EventArgs e)
        {
            OpenFormatYAxisDialog();
        }

        private void btnXAxis_Click(object sender, EventArgs e)
        {
            OpenFormatXAxisDialog();
        }

        private void btnTemplateYAxis_Click(object sender, EventArgs e)
        {
            OpenFormatYAxisDialog();
        }

        private void btnTemplateXAxis_Click(object sender, EventArgs e)
        {
            OpenFormatXAxisDialog();
        }

        private void txtTemplateName_Leave(object sender, EventArgs e)
        {
            ChangeChartTemplateName();
        }

        /// <summary>
        /// Renames the template when the trimmed text differs from the current name. The name must
        /// not match any template name in controller.AllChartViews; a clash shows a message and
        /// keeps the old name. Otherwise the controller is told the key, new and old name before
        /// the template's name changes. The empty-name check exists only in the Return-key path.
        /// </summary>
        private void ChangeChartTemplateName()
        {
            if (this.txtTemplateName.Text.Trim() != chartTemplate.TemplateName)
            {
                // Check that we're not already using the name.
                bool nameFound = false;
                foreach (ReportChart theChart in controller.AllChartViews)
                {
                    if (theChart.ChartTemplate.TemplateName == this.txtTemplateName.Text.Trim())
                    {
                        nameFound = true;
                        break;
                    }
                }

                if (nameFound)
                {
                    MessageBox.Show("Chart Template Name should be unique for this Report's charts.  Please try again.", "Change Chart Template Name", MessageBoxButtons.OK);
                }
                else
                {
                    controller.RaiseChartNameChanged(chartViewKey, this.txtTemplateName.Text.Trim(), chartTemplate.TemplateName);
                    chartTemplate.TemplateName = this.txtTemplateName.Text.Trim();
                }
            }
        }

        /// <summary>
        /// A typed hyphen is discarded; KeyPress sees only keystrokes, so pasted text is not
        /// filtered.
        /// </summary>
        private void txtTemplateName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Return confirms the name, refusing an empty one.
        /// </summary>
        private void txtTemplateName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtTemplateName.Text.Trim() == "")
                {
                    MessageBox.Show("Template name is required. Please try again.", "Change Chart Template Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    ChangeChartTemplateName();
                }
            }
        }

        /// <summary>
        /// Disposes components, which own the tooltip, data source, toolbars manager and image list
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls and chart defaults. Several lists start sorted
        /// here and the loaders set them unsorted; the x format "&lt;ITEM_LABEL&gt;" and y format
        /// "&lt;DATA_VALUE:00.##&gt;" hold until SetCustomLabelHash replaces them, and ultraChart1
        /// is bound to ultraDataSource from the start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.ChartArea chartArea1 = new Infragistics.UltraChart.Resources.Appearance.ChartArea();
            Infragistics.UltraChart.Resources.Appearance.AxisItem axisItem1 = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
            Infragistics.UltraChart.Resources.Appearance.AxisItem axisItem2 = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance chartLayerAppearance1 = new Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance();
            Infragistics.UltraChart.Resources.Appearance.NumericTimeSeries numericTimeSeries1 = new Infragistics.UltraChart.Resources.Appearance.NumericTimeSeries();
            Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint numericTimeDataPoint1 = new Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement4 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint numericTimeDataPoint2 = new Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement5 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint numericTimeDataPoint3 = new Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement6 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportChart));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.fieldsFields = new System.Windows.Forms.CheckedListBox();
            this.fieldsObject = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objectsObjects = new System.Windows.Forms.CheckedListBox();
            this.objectsField = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ultraTabAdHocPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabChartTypes = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btnApply = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.chartStyle = new System.Windows.Forms.GroupBox();
            this.style = new System.Windows.Forms.ComboBox();
            this.showLegend = new System.Windows.Forms.CheckBox();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.cboAdHocFrequency = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnYAxis = new System.Windows.Forms.Button();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.btnXAxis = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraTabTemplatePage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cboFrontChart = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.template_style = new System.Windows.Forms.ComboBox();
            this.template_showlegend = new System.Windows.Forms.CheckBox();
            this.gpbLevelsToChart = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboOrgLevels = new System.Windows.Forms.ComboBox();
            this.chbNLevelsBelow = new System.Windows.Forms.CheckBox();
            this.chbHighestObject = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnTemplateXAxis = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gpbFieldsToChart = new System.Windows.Forms.GroupBox();
            this.listbxFieldsToChart = new System.Windows.Forms.CheckedListBox();
            this.txtTemplateName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.template_frequency = new System.Windows.Forms.ComboBox();
            this.btnTemplateYAxis = new System.Windows.Forms.Button();
            this.ultraChart1 = new Infragistics.Win.UltraWinChart.UltraChart();
            this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.optionsGroup = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraTabOptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ReportChart_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportChart_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportChart_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportChart_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.rch_imageList = new System.Windows.Forms.ImageList(this.components);
            this.rc_printDialog = new System.Windows.Forms.PrintDialog();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabAdHocPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabChartTypes)).BeginInit();
            this.tabChartTypes.SuspendLayout();
            this.chartStyle.SuspendLayout();
            this.ultraTabTemplatePage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpbLevelsToChart.SuspendLayout();
            this.gpbFieldsToChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).BeginInit();
            this.optionsGroup.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabOptions)).BeginInit();
            this.ultraTabOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.fieldsFields);
            this.ultraTabPageControl1.Controls.Add(this.fieldsObject);
            this.ultraTabPageControl1.Controls.Add(this.label10);
            this.ultraTabPageControl1.Controls.Add(this.label12);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(364, 127);
            // 
            // fieldsFields
            // 
            this.fieldsFields.CheckOnClick = true;
            this.fieldsFields.FormattingEnabled = true;
            this.fieldsFields.Location = new System.Drawing.Point(92, 39);
            this.fieldsFields.Name = "fieldsFields";
            this.fieldsFields.Size = new System.Drawing.Size(258, 79);
            this.fieldsFields.Sorted = true;
            this.fieldsFields.TabIndex = 7;
            this.fieldsFields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.fieldsFields_ItemCheck);
            // 
            // fieldsObject
            // 
            this.fieldsObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldsObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fieldsObject.FormattingEnabled = true;
            this.fieldsObject.Items.AddRange(new object[] {
            ""});
            this.fieldsObject.Location = new System.Drawing.Point(92, 9);
            this.fieldsObject.Name = "fieldsObject";
            this.fieldsObject.Size = new System.Drawing.Size(258, 21);
            this.fieldsObject.Sorted = true;
            this.fieldsObject.TabIndex = 5;
            this.fieldsObject.SelectedIndexChanged += new System.EventHandler(this.fieldsObject_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Object/Team or Pool:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(49, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Fields:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objectsObjects);
            this.ultraTabPageControl2.Controls.Add(this.objectsField);
            this.ultraTabPageControl2.Controls.Add(this.label13);
            this.ultraTabPageControl2.Controls.Add(this.label16);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(364, 127);
            // 
            // objectsObjects
            // 
            this.objectsObjects.CheckOnClick = true;
            this.objectsObjects.FormattingEnabled = true;
            this.objectsObjects.Location = new System.Drawing.Point(92, 39);
            this.objectsObjects.Name = "objectsObjects";
            this.objectsObjects.Size = new System.Drawing.Size(261, 79);
            this.objectsObjects.Sorted = true;
            this.objectsObjects.TabIndex = 7;
            // 
            // objectsField
            // 
            this.objectsField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.objectsField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objectsField.FormattingEnabled = true;
            this.objectsField.Location = new System.Drawing.Point(92, 9);
            this.objectsField.Name = "objectsField";
            this.objectsField.Size = new System.Drawing.Size(261, 21);
            this.objectsField.Sorted = true;
            this.objectsField.TabIndex = 5;
            this.objectsField.SelectedIndexChanged += new System.EventHandler(this.objectsField_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(54, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Field:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 39);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(124, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "Objects/Teams or Pools:";
            // 
            // ultraTabAdHocPage
            // 
            this.ultraTabAdHocPage.Controls.Add(this.tabChartTypes);
            this.ultraTabAdHocPage.Controls.Add(this.dateTimePicker2);
            this.ultraTabAdHocPage.Controls.Add(this.btnApply);
            this.ultraTabAdHocPage.Controls.Add(this.label5);
            this.ultraTabAdHocPage.Controls.Add(this.chartStyle);
            this.ultraTabAdHocPage.Controls.Add(this.dateTimePicker4);
            this.ultraTabAdHocPage.Controls.Add(this.cboAdHocFrequency);
            this.ultraTabAdHocPage.Controls.Add(this.label6);
            this.ultraTabAdHocPage.Controls.Add(this.btnYAxis);
            this.ultraTabAdHocPage.Controls.Add(this.dateTimePicker3);
            this.ultraTabAdHocPage.Controls.Add(this.btnXAxis);
            this.ultraTabAdHocPage.Controls.Add(this.dateTimePicker1);
            this.ultraTabAdHocPage.Controls.Add(this.label4);
            this.ultraTabAdHocPage.Location = new System.Drawing.Point(20, 1);
            this.ultraTabAdHocPage.Name = "ultraTabAdHocPage";
            this.ultraTabAdHocPage.Size = new System.Drawing.Size(887, 182);
            // 
            // tabChartTypes
            // 
            this.tabChartTypes.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabChartTypes.Controls.Add(this.ultraTabPageControl1);
            this.tabChartTypes.Controls.Add(this.ultraTabPageControl2);
            this.tabChartTypes.Location = new System.Drawing.Point(27, 14);
            this.tabChartTypes.Name = "tabChartTypes";
            this.tabChartTypes.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabChartTypes.Size = new System.Drawing.Size(368, 153);
            this.tabChartTypes.TabIndex = 17;
            this.tabChartTypes.SelectedIndexChanged += new System.EventHandler(this.tabChartTypes_SelectedIndexChanged);
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Fields Chart";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Objects Chart";
            this.tabChartTypes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(364, 127);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "";
            this.dateTimePicker2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(663, 75);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(83, 20);
            this.dateTimePicker2.TabIndex = 8;
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(673, 120);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(147, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "Apply Chart Settings";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(625, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Start:";
            // 
            // chartStyle
            // 
            this.chartStyle.BackColor = System.Drawing.Color.Transparent;
            this.chartStyle.Controls.Add(this.style);
            this.chartStyle.Controls.Add(this.showLegend);
            this.chartStyle.Location = new System.Drawing.Point(404, 64);
            this.chartStyle.Name = "chartStyle";
            this.chartStyle.Size = new System.Drawing.Size(193, 71);
            this.chartStyle.TabIndex = 11;
            this.chartStyle.TabStop = false;
            this.chartStyle.Text = "Chart Style";
            // 
            // style
            // 
            this.style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.style.FormattingEnabled = true;
            this.style.Items.AddRange(new object[] {
            "Area",
            "Column",
            "Line",
            "Spline",
            "SplineArea",
            "StackArea",
            "StackLine",
            "StackSpline",
            "StackSplineArea"});
            this.style.Location = new System.Drawing.Point(13, 19);
            this.style.Name = "style";
            this.style.Size = new System.Drawing.Size(167, 21);
            this.style.Sorted = true;
            this.style.TabIndex = 0;
            this.style.SelectedIndexChanged += new System.EventHandler(this.style_SelectedIndexChanged);
            // 
            // showLegend
            // 
            this.showLegend.AutoSize = true;
            this.showLegend.Checked = true;
            this.showLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLegend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showLegend.Location = new System.Drawing.Point(13, 46);
            this.showLegend.Name = "showLegend";
            this.showLegend.Size = new System.Drawing.Size(103, 17);
            this.showLegend.TabIndex = 1;
            this.showLegend.Text = "Show Legend";
            this.showLegend.UseVisualStyleBackColor = true;
            this.showLegend.CheckedChanged += new System.EventHandler(this.showLegend_CheckedChanged);
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker4.Location = new System.Drawing.Point(752, 75);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.ShowUpDown = true;
            this.dateTimePicker4.Size = new System.Drawing.Size(89, 20);
            this.dateTimePicker4.TabIndex = 13;
            // 
            // cboAdHocFrequency
            // 
            this.cboAdHocFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdHocFrequency.FormattingEnabled = true;
            this.cboAdHocFrequency.Location = new System.Drawing.Point(490, 34);
            this.cboAdHocFrequency.Name = "cboAdHocFrequency";
            this.cboAdHocFrequency.Size = new System.Drawing.Size(107, 21);
            this.cboAdHocFrequency.TabIndex = 4;
            this.cboAdHocFrequency.SelectedIndexChanged += new System.EventHandler(this.cboAdHocFrequency_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(628, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "End:";
            // 
            // btnYAxis
            // 
            this.btnYAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYAxis.Location = new System.Drawing.Point(427, 144);
            this.btnYAxis.Name = "btnYAxis";
            this.btnYAxis.Size = new System.Drawing.Size(73, 23);
            this.btnYAxis.TabIndex = 15;
            this.btnYAxis.Text = "Y Axis";
            this.toolTip1.SetToolTip(this.btnYAxis, "Use to format left-hand values.");
            this.btnYAxis.UseVisualStyleBackColor = true;
            this.btnYAxis.Click += new System.EventHandler(this.btnYAxis_Click);
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker3.Location = new System.Drawing.Point(752, 49);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.ShowUpDown = true;
            this.dateTimePicker3.Size = new System.Drawing.Size(89, 20);
            this.dateTimePicker3.TabIndex = 12;
            // 
            // btnXAxis
            // 
            this.btnXAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXAxis.Location = new System.Drawing.Point(506, 144);
            this.btnXAxis.Name = "btnXAxis";
            this.btnXAxis.Size = new System.Drawing.Size(73, 23);
            this.btnXAxis.TabIndex = 16;
            this.btnXAxis.Text = "X Axis";
            this.toolTip1.SetToolTip(this.btnXAxis, "Use to format bottom values.");
            this.btnXAxis.UseVisualStyleBackColor = true;
            this.btnXAxis.Click += new System.EventHandler(this.btnXAxis_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "";
            this.dateTimePicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(663, 49);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(83, 20);
            this.dateTimePicker1.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(414, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Frequency:";
            // 
            // ultraTabTemplatePage
            // 
            this.ultraTabTemplatePage.Controls.Add(this.cboFrontChart);
            this.ultraTabTemplatePage.Controls.Add(this.groupBox1);
            this.ultraTabTemplatePage.Controls.Add(this.gpbLevelsToChart);
            this.ultraTabTemplatePage.Controls.Add(this.label7);
            this.ultraTabTemplatePage.Controls.Add(this.btnTemplateXAxis);
            this.ultraTabTemplatePage.Controls.Add(this.label1);
            this.ultraTabTemplatePage.Controls.Add(this.gpbFieldsToChart);
            this.ultraTabTemplatePage.Controls.Add(this.txtTemplateName);
            this.ultraTabTemplatePage.Controls.Add(this.label8);
            this.ultraTabTemplatePage.Controls.Add(this.template_frequency);
            this.ultraTabTemplatePage.Controls.Add(this.btnTemplateYAxis);
            this.ultraTabTemplatePage.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabTemplatePage.Name = "ultraTabTemplatePage";
            this.ultraTabTemplatePage.Size = new System.Drawing.Size(887, 182);
            // 
            // cboFrontChart
            // 
            this.cboFrontChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFrontChart.FormattingEnabled = true;
            this.cboFrontChart.Location = new System.Drawing.Point(641, 142);
            this.cboFrontChart.Name = "cboFrontChart";
            this.cboFrontChart.Size = new System.Drawing.Size(188, 21);
            this.cboFrontChart.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.template_style);
            this.groupBox1.Controls.Add(this.template_showlegend);
            this.groupBox1.Location = new System.Drawing.Point(283, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 70);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chart Style";
            // 
            // template_style
            // 
            this.template_style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.template_style.FormattingEnabled = true;
            this.template_style.Items.AddRange(new object[] {
            "Area",
            "Column",
            "Line",
            "Spline",
            "SplineArea",
            "StackArea",
            "StackLine",
            "StackSpline",
            "StackSplineArea"});
            this.template_style.Location = new System.Drawing.Point(13, 19);
            this.template_style.Name = "template_style";
            this.template_style.Size = new System.Drawing.Size(151, 21);
            this.template_style.Sorted = true;
            this.template_style.TabIndex = 0;
            this.template_style.SelectedIndexChanged += new System.EventHandler(this.template_style_SelectedIndexChanged);
            // 
            // template_showlegend
            // 
            this.template_showlegend.AutoSize = true;
            this.template_showlegend.Checked = true;
            this.template_showlegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.template_showlegend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.template_showlegend.Location = new System.Drawing.Point(13, 46);
            this.template_showlegend.Name = "template_showlegend";
            this.template_showlegend.Size = new System.Drawing.Size(103, 17);
            this.template_showlegend.TabIndex = 1;
            this.template_showlegend.Text = "Show Legend";
            this.template_showlegend.UseVisualStyleBackColor = true;
            this.template_showlegend.CheckedChanged += new System.EventHandler(this.template_showlegend_CheckedChanged);
            // 
            // gpbLevelsToChart
            // 
            this.gpbLevelsToChart.BackColor = System.Drawing.Color.Transparent;
            this.gpbLevelsToChart.Controls.Add(this.label3);
            this.gpbLevelsToChart.Controls.Add(this.cboOrgLevels);
            this.gpbLevelsToChart.Controls.Add(this.chbNLevelsBelow);
            this.gpbLevelsToChart.Controls.Add(this.chbHighestObject);
            this.gpbLevelsToChart.Controls.Add(this.label2);
            this.gpbLevelsToChart.Location = new System.Drawing.Point(505, 63);
            this.gpbLevelsToChart.Name = "gpbLevelsToChart";
            this.gpbLevelsToChart.Size = new System.Drawing.Size(324, 65);
            this.gpbLevelsToChart.TabIndex = 7;
            this.gpbLevelsToChart.TabStop = false;
            this.gpbLevelsToChart.Text = "Levels To Chart";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.label3.Location = new System.Drawing.Point(161, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Levels Below";
            // 
            // cboOrgLevels
            // 
            this.cboOrgLevels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.cboOrgLevels.FormattingEnabled = true;
            this.cboOrgLevels.Items.AddRange(new object[] {
            "Max",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cboOrgLevels.Location = new System.Drawing.Point(108, 37);
            this.cboOrgLevels.Name = "cboOrgLevels";
            this.cboOrgLevels.Size = new System.Drawing.Size(47, 23);
            this.cboOrgLevels.TabIndex = 3;
            // 
            // chbNLevelsBelow
            // 
            this.chbNLevelsBelow.AutoSize = true;
            this.chbNLevelsBelow.Location = new System.Drawing.Point(87, 40);
            this.chbNLevelsBelow.Name = "chbNLevelsBelow";
            this.chbNLevelsBelow.Size = new System.Drawing.Size(15, 14);
            this.chbNLevelsBelow.TabIndex = 2;
            this.chbNLevelsBelow.UseVisualStyleBackColor = true;
            // 
            // chbHighestObject
            // 
            this.chbHighestObject.AutoSize = true;
            this.chbHighestObject.Checked = true;
            this.chbHighestObject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbHighestObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.chbHighestObject.Location = new System.Drawing.Point(87, 16);
            this.chbHighestObject.Name = "chbHighestObject";
            this.chbHighestObject.Size = new System.Drawing.Size(96, 17);
            this.chbHighestObject.TabIndex = 1;
            this.chbHighestObject.Text = "Highest Object";
            this.chbHighestObject.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Include:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(502, 146);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(133, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Front Chart Displayed:";
            // 
            // btnTemplateXAxis
            // 
            this.btnTemplateXAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateXAxis.Location = new System.Drawing.Point(375, 141);
            this.btnTemplateXAxis.Name = "btnTemplateXAxis";
            this.btnTemplateXAxis.Size = new System.Drawing.Size(73, 23);
            this.btnTemplateXAxis.TabIndex = 21;
            this.btnTemplateXAxis.Text = "X Axis";
            this.toolTip1.SetToolTip(this.btnTemplateXAxis, "Use to format bottom values.\r\n");
            this.btnTemplateXAxis.UseVisualStyleBackColor = true;
            this.btnTemplateXAxis.Click += new System.EventHandler(this.btnTemplateXAxis_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(502, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Name:";
            // 
            // gpbFieldsToChart
            // 
            this.gpbFieldsToChart.Controls.Add(this.listbxFieldsToChart);
            this.gpbFieldsToChart.Location = new System.Drawing.Point(24, 13);
            this.gpbFieldsToChart.Name = "gpbFieldsToChart";
            this.gpbFieldsToChart.Size = new System.Drawing.Size(219, 165);
            this.gpbFieldsToChart.TabIndex = 10;
            this.gpbFieldsToChart.TabStop = false;
            this.gpbFieldsToChart.Text = "Fields To Chart";
            // 
            // listbxFieldsToChart
            // 
            this.listbxFieldsToChart.CheckOnClick = true;
            this.listbxFieldsToChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.listbxFieldsToChart.FormattingEnabled = true;
            this.listbxFieldsToChart.Location = new System.Drawing.Point(6, 19);
            this.listbxFieldsToChart.Name = "listbxFieldsToChart";
            this.listbxFieldsToChart.Size = new System.Drawing.Size(207, 139);
            this.listbxFieldsToChart.TabIndex = 0;
            this.listbxFieldsToChart.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listbxFieldsToChart_ItemCheck);
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Location = new System.Drawing.Point(570, 26);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(259, 20);
            this.txtTemplateName.TabIndex = 6;
            this.txtTemplateName.Leave += new System.EventHandler(this.txtTemplateName_Leave);
            this.txtTemplateName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTemplateName_KeyUp);
            this.txtTemplateName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTemplateName_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(270, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Frequency:";
            // 
            // template_frequency
            // 
            this.template_frequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.template_frequency.FormattingEnabled = true;
            this.template_frequency.Location = new System.Drawing.Point(346, 25);
            this.template_frequency.Name = "template_frequency";
            this.template_frequency.Size = new System.Drawing.Size(107, 21);
            this.template_frequency.TabIndex = 18;
            this.template_frequency.SelectedIndexChanged += new System.EventHandler(this.template_frequency_SelectedIndexChanged);
            // 
            // btnTemplateYAxis
            // 
            this.btnTemplateYAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateYAxis.Location = new System.Drawing.Point(296, 141);
            this.btnTemplateYAxis.Name = "btnTemplateYAxis";
            this.btnTemplateYAxis.Size = new System.Drawing.Size(73, 23);
            this.btnTemplateYAxis.TabIndex = 20;
            this.btnTemplateYAxis.Text = "Y Axis";
            this.toolTip1.SetToolTip(this.btnTemplateYAxis, "Use to format left-hand values.\r\n");
            this.btnTemplateYAxis.UseVisualStyleBackColor = true;
            this.btnTemplateYAxis.Click += new System.EventHandler(this.btnTemplateYAxis_Click);
            // 
            // ultraChart1
            // 
            this.ultraChart1.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.ultraChart1.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.ultraChart1.Axis.PE = paintElement1;
            this.ultraChart1.Axis.X.Extent = 71;
            this.ultraChart1.Axis.X.Labels.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraChart1.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.ultraChart1.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChart1.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.ultraChart1.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChart1.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChart1.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.X.MajorGridLines.Visible = true;
            this.ultraChart1.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChart1.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.X.MinorGridLines.Visible = false;
            this.ultraChart1.Axis.X.TickmarkInterval = 1D;
            this.ultraChart1.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChart1.Axis.X.Visible = true;
            this.ultraChart1.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChart1.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.ultraChart1.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChart1.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.ultraChart1.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChart1.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChart1.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChart1.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.X2.MajorGridLines.Visible = true;
            this.ultraChart1.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChart1.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.X2.MinorGridLines.Visible = false;
            this.ultraChart1.Axis.X2.Visible = false;
            this.ultraChart1.Axis.Y.Extent = 59;
            this.ultraChart1.Axis.Y.Labels.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraChart1.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChart1.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.ultraChart1.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.ultraChart1.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChart1.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChart1.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Y.MajorGridLines.Visible = true;
            this.ultraChart1.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChart1.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Y.MinorGridLines.Visible = false;
            this.ultraChart1.Axis.Y.TickmarkInterval = 40D;
            this.ultraChart1.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChart1.Axis.Y.Visible = true;
            this.ultraChart1.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.ultraChart1.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.ultraChart1.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChart1.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Y2.MajorGridLines.Visible = true;
            this.ultraChart1.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChart1.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Y2.MinorGridLines.Visible = false;
            this.ultraChart1.Axis.Y2.Visible = false;
            this.ultraChart1.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.Z.Labels.ItemFormatString = "";
            this.ultraChart1.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChart1.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Z.MajorGridLines.Visible = true;
            this.ultraChart1.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChart1.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Z.MinorGridLines.Visible = false;
            this.ultraChart1.Axis.Z.Visible = false;
            this.ultraChart1.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.Z2.Labels.ItemFormatString = "";
            this.ultraChart1.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChart1.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChart1.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChart1.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChart1.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Z2.MajorGridLines.Visible = true;
            this.ultraChart1.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChart1.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChart1.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChart1.Axis.Z2.MinorGridLines.Visible = false;
            this.ultraChart1.Axis.Z2.Visible = false;
            this.ultraChart1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ultraChart1.Border.CornerRadius = 5;
            this.ultraChart1.ColorModel.AlphaLevel = ((byte)(150));
            axisItem1.DataType = Infragistics.UltraChart.Shared.Styles.AxisDataType.String;
            axisItem1.Key = "axis1";
            axisItem1.Labels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            axisItem1.Labels.ItemFormatString = "";
            axisItem1.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            axisItem1.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            axisItem1.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            axisItem1.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            axisItem1.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
            axisItem1.MajorGridLines.AlphaLevel = ((byte)(255));
            axisItem1.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            axisItem1.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            axisItem1.MajorGridLines.Visible = true;
            axisItem1.MinorGridLines.AlphaLevel = ((byte)(255));
            axisItem1.MinorGridLines.Color = System.Drawing.Color.LightGray;
            axisItem1.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            axisItem1.MinorGridLines.Visible = false;
            axisItem1.OrientationType = Infragistics.UltraChart.Shared.Styles.AxisNumber.X_Axis;
            axisItem1.SetLabelAxisType = Infragistics.UltraChart.Core.Layers.SetLabelAxisType.GroupBySeries;
            axisItem2.DataType = Infragistics.UltraChart.Shared.Styles.AxisDataType.String;
            axisItem2.Key = "axis2";
            axisItem2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            axisItem2.Labels.ItemFormatString = "";
            axisItem2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            axisItem2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            axisItem2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            axisItem2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            axisItem2.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
            axisItem2.MajorGridLines.AlphaLevel = ((byte)(255));
            axisItem2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            axisItem2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            axisItem2.MajorGridLines.Visible = true;
            axisItem2.MinorGridLines.AlphaLevel = ((byte)(255));
            axisItem2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            axisItem2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            axisItem2.MinorGridLines.Visible = false;
            axisItem2.OrientationType = Infragistics.UltraChart.Shared.Styles.AxisNumber.X_Axis;
            axisItem2.SetLabelAxisType = Infragistics.UltraChart.Core.Layers.SetLabelAxisType.GroupBySeries;
            chartArea1.Axes.Add(axisItem1);
            chartArea1.Axes.Add(axisItem2);
            chartArea1.Bounds = new System.Drawing.Rectangle(1, 1, 1, 1);
            paintElement2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            chartArea1.GridPE = paintElement2;
            chartArea1.Key = "area1";
            chartArea1.PE = paintElement3;
            this.ultraChart1.CompositeChart.ChartAreas.Add(chartArea1);
            chartLayerAppearance1.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart;
            chartLayerAppearance1.Key = "chartLayer1";
            this.ultraChart1.CompositeChart.ChartLayers.AddRange(new Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance[] {
            chartLayerAppearance1});
            numericTimeSeries1.Data.LabelColumn = "";
            numericTimeSeries1.Data.TimeValueColumn = "";
            numericTimeSeries1.Data.ValueColumn = "";
            numericTimeSeries1.Key = "series1";
            paintElement4.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            numericTimeDataPoint1.PE = paintElement4;
            numericTimeDataPoint1.TimeValue = new System.DateTime(2006, 4, 21, 10, 5, 23, 0);
            paintElement5.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            numericTimeDataPoint2.PE = paintElement5;
            numericTimeDataPoint2.TimeValue = new System.DateTime(2006, 4, 21, 10, 5, 25, 0);
            paintElement6.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            numericTimeDataPoint3.PE = paintElement6;
            numericTimeDataPoint3.TimeValue = new System.DateTime(2006, 4, 21, 10, 5, 25, 0);
            numericTimeSeries1.Points.Add(numericTimeDataPoint1);
            numericTimeSeries1.Points.Add(numericTimeDataPoint2);
            numericTimeSeries1.Points.Add(numericTimeDataPoint3);
            this.ultraChart1.CompositeChart.Series.AddRange(new Infragistics.UltraChart.Data.Series.ISeries[] {
            numericTimeSeries1});
            this.ultraChart1.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.ultraChart1.DataSource = this.ultraDataSource;
            this.ultraChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraChart1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraChart1.Legend.Visible = true;
            this.ultraChart1.Location = new System.Drawing.Point(0, 0);
            this.ultraChart1.Name = "ultraChart1";
            this.ultraChart1.Size = new System.Drawing.Size(914, 437);
            this.ultraChart1.TabIndex = 0;
            this.ultraChart1.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ultraChart1.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.ultraChart1_InvalidDataReceived);
            this.ultraChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraChart1_MouseDown);
            // 
            // ultraDataSource
            // 
            this.ultraDataSource.UseBindingSource = true;
            // 
            // optionsGroup
            // 
            this.optionsGroup.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.optionsGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.optionsGroup.ExpandedSize = new System.Drawing.Size(914, 217);
            this.optionsGroup.Location = new System.Drawing.Point(0, 437);
            this.optionsGroup.Name = "optionsGroup";
            this.optionsGroup.Size = new System.Drawing.Size(914, 206);
            this.optionsGroup.TabIndex = 0;
            this.optionsGroup.Text = "Options";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraTabOptions);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(908, 184);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // ultraTabOptions
            // 
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            this.ultraTabOptions.Appearance = appearance1;
            this.ultraTabOptions.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabOptions.Controls.Add(this.ultraTabAdHocPage);
            this.ultraTabOptions.Controls.Add(this.ultraTabTemplatePage);
            this.ultraTabOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTabOptions.Location = new System.Drawing.Point(0, 0);
            this.ultraTabOptions.Name = "ultraTabOptions";
            appearance2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ultraTabOptions.SelectedTabAppearance = appearance2;
            this.ultraTabOptions.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabOptions.Size = new System.Drawing.Size(908, 184);
            this.ultraTabOptions.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage2003;
            this.ultraTabOptions.TabIndex = 19;
            this.ultraTabOptions.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab3.TabPage = this.ultraTabAdHocPage;
            ultraTab3.Text = "Ad Hoc";
            ultraTab4.TabPage = this.ultraTabTemplatePage;
            ultraTab4.Text = "Template";
            this.ultraTabOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(887, 182);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _ReportChart_Toolbars_Dock_Area_Left
            // 
            this._ReportChart_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportChart_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ReportChart_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ReportChart_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportChart_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ReportChart_Toolbars_Dock_Area_Left.Name = "_ReportChart_Toolbars_Dock_Area_Left";
            this._ReportChart_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 643);
            this._ReportChart_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ReportChart_Toolbars_Dock_Area_Right
            // 
            this._ReportChart_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportChart_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ReportChart_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ReportChart_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportChart_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(914, 0);
            this._ReportChart_Toolbars_Dock_Area_Right.Name = "_ReportChart_Toolbars_Dock_Area_Right";
            this._ReportChart_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 643);
            this._ReportChart_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ReportChart_Toolbars_Dock_Area_Top
            // 
            this._ReportChart_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportChart_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ReportChart_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ReportChart_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportChart_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ReportChart_Toolbars_Dock_Area_Top.Name = "_ReportChart_Toolbars_Dock_Area_Top";
            this._ReportChart_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(914, 0);
            this._ReportChart_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ReportChart_Toolbars_Dock_Area_Bottom
            // 
            this._ReportChart_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportChart_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ReportChart_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ReportChart_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportChart_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 643);
            this._ReportChart_Toolbars_Dock_Area_Bottom.Name = "_ReportChart_Toolbars_Dock_Area_Bottom";
            this._ReportChart_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(914, 0);
            this._ReportChart_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // rch_imageList
            // 
            this.rch_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("rch_imageList.ImageStream")));
            this.rch_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.rch_imageList.Images.SetKeyName(0, "Y_axis.ico");
            this.rch_imageList.Images.SetKeyName(1, "X_axis.ico");
            this.rch_imageList.Images.SetKeyName(2, "printer.ico");
            // 
            // rc_printDialog
            // 
            this.rc_printDialog.UseEXDialog = true;
            // 
            // ReportChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraChart1);
            this.Controls.Add(this.optionsGroup);
            this.Controls.Add(this._ReportChart_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ReportChart_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ReportChart_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ReportChart_Toolbars_Dock_Area_Bottom);
            this.Name = "ReportChart";
            this.Size = new System.Drawing.Size(914, 643);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraTabAdHocPage.ResumeLayout(false);
            this.ultraTabAdHocPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabChartTypes)).EndInit();
            this.tabChartTypes.ResumeLayout(false);
            this.chartStyle.ResumeLayout(false);
            this.chartStyle.PerformLayout();
            this.ultraTabTemplatePage.ResumeLayout(false);
            this.ultraTabTemplatePage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbLevelsToChart.ResumeLayout(false);
            this.gpbLevelsToChart.PerformLayout();
            this.gpbFieldsToChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).EndInit();
            this.optionsGroup.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabOptions)).EndInit();
            this.ultraTabOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
