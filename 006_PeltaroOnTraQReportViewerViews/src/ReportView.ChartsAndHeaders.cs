using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;

using DrameTix;
using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// Manages the report grid view, sorting, printing, and export to excel capabilities
    /// </summary>
    public partial class ReportView : ReportAndChartViewBase, Infragistics.Win.IUIElementCreationFilter,
        Infragistics.Win.IUIElementDrawFilter
    {
        /// <summary>
        /// Creates a chart view based on the data and the chart template specified
        /// </summary>
        private void CreateChartFromAdHoc(ref ChartTemplate chart_template, bool bApplyTemplateSettings)
        {
            int intChartIndex = 0;
            string strChartId = string.Empty;

            // if we are making a copy of the current view using a template
            // then apply any template settings from the template.  In all other cases ALWAYS 
            // create document chart views using no template settings.
            if (bApplyTemplateSettings)
            {
                // In template mode the member chart fields are replaced by the template values and
                // then passed to the new chart. Otherwise their values from the previous chart are
                // reused as they are.
                m_chartColName = chart_template.ObjectsFieldSelName;
                m_chartObjName = chart_template.FieldsObjectSelName;
                m_chartStartDate = chart_template.StartDate;
                m_chartEndDate = chart_template.EndDate;
                intChartIndex = chart_template.ChartIndex;
                // The chart id combines the local time text and the index. Two charts with the
                // same index created within the same second would get the same id.
                strChartId = System.DateTime.Now.ToString() + "_" + intChartIndex.ToString();
            }
            else
            {
                // if this is a new chart type then make a new guess for
                // the index.  Otherwise (if you press the template changes button)
                // use the same chart index you have now.
                lastChartIndexUsed++;
                // Skip indexes that open charts already use, so each ad hoc chart gets a distinct
                // index and the default name "Chart n".
                while (IndexBeingUsedForChart(lastChartIndexUsed))
                {
                    lastChartIndexUsed++;
                }
                // use the next chart index value
                if (lastChartIndexUsed < 1)
                {
                    lastChartIndexUsed = 1;
                }
                intChartIndex = lastChartIndexUsed;

                chart_template.TemplateName = "Chart " + lastChartIndexUsed.ToString();
                strChartId = System.DateTime.Now.ToString() + "_" + intChartIndex.ToString();
            }

            ReportChart view = new ReportChart(
                                        this,
                                        m_oDockManager,
                                        report_open_mode,
                                        OnTraqReportViewer.Common.RptViewerTypes.ChartCreationType.CreatedFromAdHoc,
                                        bApplyTemplateSettings,
                                        strChartId,
                                        report_type,
                                        m_chartColName,
                                        m_chartObjName,
                                        m_chartStartDate,
                                        m_chartEndDate,
                                        agent_perf_data,
                                        sg_perf_data,
                                        dataSource,
                                        m_criteriaView.CriteriaObject,
                                        theReportGrid,
                                        ref chart_template,
                                        intChartIndex,
                                        m_bOverrideFrequencyToHighest);

            if (SetUpForPrintFromOTClient != null)
            {
                view.SetUpForPrintFromOTClient += new ReportChart.SetUpForPrintFromOTClientHandler(RaiseSetupPrintFromOTClientForChart);
            }

            // A window is opened only for the two performance report types. A chart for any other
            // report type is still added to all_chartviews, but no window is shown.
            if (report_type == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                ChartViewCreated(view, strChartId, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, "Service Group Performance Chart: " + object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, mainform_imageChart, Cursor.Position, 1, false);
            }
            else if (report_type == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
            {
                ChartViewCreated(view, strChartId, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, "Agent Performance Chart: " + object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, mainform_imageChart, Cursor.Position, 1, false);
            }

            if (view != null)
            {
                all_chartviews.Add(view);
            }
        }

        /// <summary>
        /// Creates a chart view based on the data and the chart template specified
        /// </summary>
        private void CreateChartFromTemplate(ref ChartTemplate chart_template)
        {
            int intChartIndex = 0;
            string strChartId = string.Empty;

            // Clear the field and object selections so a template chart never inherits them from
            // an earlier ad hoc chart. Only the date range is filled, using the short range.
            m_chartColName = string.Empty;
            m_chartObjName = string.Empty;
            m_chartStartDate = string.Empty;
            m_chartEndDate = string.Empty;
            GetShortDateRangeForChartTemplate(ref m_chartStartDate, ref m_chartEndDate);

            intChartIndex = chart_template.ChartIndex;
            strChartId = System.DateTime.Now.ToString() + "_" + intChartIndex.ToString();

            ReportChart view = new ReportChart(
                                        this,
                                        m_oDockManager,
                                        report_open_mode,
                                        OnTraqReportViewer.Common.RptViewerTypes.ChartCreationType.CreatedFromTemplate,
                                        true,
                                        strChartId,
                                        report_type,
                                        m_chartColName,
                                        m_chartObjName,
                                        m_chartStartDate,
                                        m_chartEndDate,
                                        agent_perf_data,
                                        sg_perf_data,
                                        dataSource,
                                        m_criteriaView.CriteriaObject,
                                        theReportGrid,
                                        ref chart_template,
                                        intChartIndex,
                                        m_bOverrideFrequencyToHighest);

            if (SetUpForPrintFromOTClient != null)
            {
                view.SetUpForPrintFromOTClient += new ReportChart.SetUpForPrintFromOTClientHandler(RaiseSetupPrintFromOTClientForChart);
            }

            // don't launch window if it is a template generation report
            if (report_open_mode != ReportOpenMode.OpenFromScheduler)
            {
                if (report_type == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                {
                    ChartViewCreated(view, strChartId, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, "Service Group Performance Chart: " + object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, mainform_imageChart, Cursor.Position, 1, false);

                }
                else if (report_type == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
                {
                    ChartViewCreated(view, strChartId, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, "Agent Performance Chart: "+ object_name + " - " + report_format_desc + " - " + chart_template.TemplateName, mainform_imageChart, Cursor.Position, 1, false);
                }
            }

            if (view != null)
            {
                all_chartviews.Add(view);
            }
        }

        /// <summary>
        /// See if this index is already being used by another chart.
        /// </summary>
        private bool IndexBeingUsedForChart(int intIndex)
        {
            bool bFoundIndex = false;
            foreach (ReportChart rc in all_chartviews)
            {
                // Match on ChartIndex only. The first match is enough, and an empty list means the
                // index is free.
                if (rc.ChartIndex == intIndex)
                {
                    bFoundIndex = true;
                    break;
                }
            }
            return (bFoundIndex);
        }

        /// <summary>
        /// determine whether the column key belongs to a column group
        /// </summary>
        /// <returns></returns>
        private bool IsColumnInAColumnGroup(string col_key)
        {
            string sPrefix;
            bool bFound = false;

            // local variable set up to access report class
            BaseReportLayout ourReportData = GetReportData();

            if (ourReportData != null)
            {
                foreach (BaseReportLayout.ColumnGroupDesc cgd in ourReportData.ColumnGroupList)
                {
                    if (bFound)
                    {
                        break;
                    }
                    foreach (BaseReportLayout.DataGroupItem dgi in ourReportData.DataGroupItemList)
                    {
                        if (bFound)
                        {
                            break;
                        }
                        // The column key for each column-group and data-group pair is prefix plus
                        // column name. The key matches only if it equals one of these combinations
                        // exactly. With no report data, the result is false.
                        sPrefix = GetColPrefix(cgd, dgi);
                        foreach (BaseReportLayout.DataGroupItem.DataGroupColumn column in dgi.DataGroupColItemList)
                        {
                            if (col_key == sPrefix + column.Name)
                            {
                                bFound = true;
                                break;
                            }
                        }
                    }
                }
            }
            return bFound;
        }


        #region CUSTOM COLUMN HEADERS CODE
        // This function is called while the grid is building the ui elements 
        // necessary to show itself.  It will only be called if the UITypes for 
        // the grid elements you are interested in have been added to the 
        // CreationFilter's UITypes property. 
        public

        bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            // Returning false lets the grid create the default child elements. The header changes
            // are made afterwards, in AfterCreateChildElements.
            return false;
        }

        // The grid calls this override immediately after it has created a given element's 
        // child elements.  It will only be called if the UITypes for the grid elements 
        // you are interested in have been added to the CreationFilter's UITypes property. 
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is HeaderUIElementBase)
            {
                UltraGridColumn col = parent.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
                // LEVEL0ID and column-group member headers are drawn rotated only in Agent
                // Performance, Service Group Performance and ActivityADP. For other report types
                // the method returns here with the text settings left unchanged.
                if (col != null &&
                    (col.Key == "LEVEL0ID" ||
                    IsColumnInAColumnGroup(col.Key)))
                {
                    if (report_type == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        report_type == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport ||
                        report_type == CriteriaTypes.ReportType.ActivityADP)
                    {
                        foreach (UIElement child in parent.ChildElements)
                        {
                            if (child is TextUIElementBase)
                            {
                                ((TextUIElementBase)child).Vertical = true;
                                ((TextUIElementBase)child).Rotated = true;
                                ((TextUIElementBase)child).WrapText = false;
                                // Only the first text element of a header is changed. The early
                                // return stops the later code from switching it back to
                                // horizontal.
                                return;
                            }
                        }
                    }
                    return;
                }

                // now set other column settings
                foreach (UIElement child in parent.ChildElements)
                {
                    if (child is TextUIElementBase)
                    {
                        // DateHourQtrHour is rotated only in the two performance reports. In every
                        // other case the header text is set horizontal and wrapping.
                        if (col != null && col.Key == "DateHourQtrHour")
                        {
                            // in the agent and sg performance reports we rotate this text to 
                            // make it appear vertically
                            if (report_type == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                                report_type == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                            {
                                ((TextUIElementBase)child).Vertical = true;
                                ((TextUIElementBase)child).Rotated = true;
                                ((TextUIElementBase)child).WrapText = false;
                                return;
                            }
                        }

                        ((TextUIElementBase)child).Vertical = false;
                        ((TextUIElementBase)child).Rotated = false;
                        ((TextUIElementBase)child).WrapText = true;
                        return;
                    }
                }
            }
            return;

        }

        // Called by the DrawManager to determine what UIElementDrawEvents that 
        // the DrawElement method should be called for. 
        public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            // Returning None means DrawElement is never called for any phase. The draw filter is
            // registered but has no effect.
            return Infragistics.Win.DrawPhase.None;
        }

        // This function is called for any UIElement descendant whose BeforeDrawElement 
        // method has been called and that returned true to the call to GetPhasesToFilter.
        // 
        public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            return false;
        }



        #endregion

        void theReportGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (!bByPassInitalizeLayout)
            {
                // Setup the filter
                // 
                theReportGrid.DrawFilter = this;

                // Remove the relationships from the ultragrid so they can be added back in
                // in a reverse order than they were added in originally.
                // This is so multilevel grid elements where one child band has rows with
                // children rows and one does not will show the column headers correctly
                // of the band that does not have children directly beneath the
                // band that does have children.
                int iNumRelations = dataSource.Relations.Count;
                DataRelation[] arr_relations = new DataRelation[iNumRelations];
                // Copy the relations into an array in reverse order: the last relation lands in
                // slot 0, so with three relations A,B,C the array becomes C,B,A. The array must be
                // filled before Relations.Clear(), which empties the only other reference to them.
                int iOrgRelIndex = iNumRelations - 1;
                for (int iArrIndex = 0; iArrIndex < iNumRelations; iArrIndex++)
                {
                    arr_relations[iArrIndex] = dataSource.Relations[iOrgRelIndex];
                    iOrgRelIndex = iOrgRelIndex - 1;
                }
                dataSource.Relations.Clear();
                for (int iArrIndex = 0; iArrIndex < iNumRelations; iArrIndex++)
                {
                    dataSource.Relations.Add(arr_relations[iArrIndex]);
                }
                // Set once the relations have been reordered, so a later InitializeLayout on the
                // same grid does not reverse them back again.
                bByPassInitalizeLayout = true;
            }
        }


        /// <summary>
        /// This method changes the ultragrid column match the column header text
        /// </summary>
        private void SetGridColumnFormatting(bool reloading)
        {
            ArrayList performanceBands = new ArrayList();

            for (int i = 0; i < theReportGrid.DisplayLayout.Bands.Count; i++)
            {
                string key = theReportGrid.DisplayLayout.Bands[i].ToString();
                // Only bands whose key starts with "LEVEL" and is longer than six characters
                // count. Each key can add several performance band kinds, and each kind is
                // recorded only once however many bands contain it.
                if (key.Length > 6 && key.Substring(0, 5) == "LEVEL")
                {
                    // ok at this point we know its a performance group
                    if (key.Contains(sPerfMonth) && !performanceBands.Contains(sPerfMonth))
                    {
                        performanceBands.Add(sPerfMonth);
                    }
                    if (key.Contains(sPerfWeek) && !performanceBands.Contains(sPerfWeek))
                    {
                        performanceBands.Add(sPerfWeek);
                    }
                    if (key.Contains(sPerfDate) && !performanceBands.Contains(sPerfDate))
                    {
                        performanceBands.Add(sPerfDate);
                    }
                    // An hourly band key must not also match the quarter-hour band. A key
                    // containing "QtrHour" also contains "Hour", so the "Qtr" test keeps it from
                    // being counted as both.
                    if (key.Contains("Hour") && !key.Contains("Qtr") && !performanceBands.Contains("Hour"))
                    {
                        performanceBands.Add("Hour");
                    }
                    if (key.Contains("QtrHour") && !performanceBands.Contains("QtrHour"))
                    {
                        performanceBands.Add("QtrHour");
                    }
                    // now test for specific activity detail bands
                    if (key.Contains(sActivityDate) && !performanceBands.Contains(sActivityDate))
                    {
                        performanceBands.Add(sActivityDate);
                    }
                    if (key.Contains(sActivityDetail) && !performanceBands.Contains(sActivityDetail))
                    {
                        performanceBands.Add(sActivityDetail);
                    }
                }
            }

            // New columns are added before the per-band formatting loop, so they get the same
            // widths, formats and alignment as the existing columns.
            AddNewlySelectedColumns(reloading);

            firstColWidthByBand.Clear();
            // Upper bound in pixels for the level name column. GetMultiLevelFirstColumnWidth
            // adjusts firstColWidth for each band starting from this value, and the adjusted value
            // carries over to the next band.
            int iMaxLevelNameWidth = 185;
            int firstColWidth = iMaxLevelNameWidth;

            for (BandEnumerator bandEnum = theReportGrid.DisplayLayout.Bands.GetEnumerator(); bandEnum.MoveNext(); )
            {
                UltraGridBand band = bandEnum.Current;

                band.Layout.UseFixedHeaders = true;

                band.Layout.Override.MinRowHeight = 1;
                band.Layout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;


                // The following line allows column headers to show for all levels in a dataAware grid
                band.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                BaseReportLayout ourReportData = GetReportData();

                // setup the level row name column header
                if (report_type != CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport &&
                    report_type != CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport)
                {
                    GetMultiLevelFirstColumnWidth(band, iMaxLevelNameWidth, ref firstColWidth, performanceBands);

                    try
                    {
                        // A zero or negative computed width is set to 1 instead.
                        // firstColWidthByBand gets one entry per band that has the level name
                        // column; a band without it throws, and nothing is recorded for it.
                        if (firstColWidth > 0)
                        {
                            band.Columns[sLevelName].Width = firstColWidth;
                        }
                        else
                        {
                            band.Columns[sLevelName].Width = 1;
                        }
                        firstColWidthByBand.Add(band.Columns[sLevelName].Width);
                    }
                    catch (Exception)
                    {

                    }
                }

                // One shared format object for every column of the band, giving percentages with
                // no decimals. For example, 0.856 with format "p" shows as 86 %.
                System.Globalization.NumberFormatInfo myNumberFormat = new System.Globalization.NumberFormatInfo();
                myNumberFormat.PercentDecimalDigits = 0;
                foreach (UltraGridColumn column in band.Columns)
                {
                    column.FormatInfo = myNumberFormat;
                    // PercAnsweredAtLevel is left out on purpose. It keeps the general number
                    // format and a bold header, even though its key contains "Perc".
                    if (column.Key.Contains("Perc") && !column.Key.Contains("PercAnsweredAtLevel"))
                    {
                        column.Format = "p";

                        column.Header.Appearance.FontData.Bold = DefaultableBoolean.False;
                    }
                    else
                    {
                        column.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    }

                    // on the detail report you can change the sort order
                    // and it will have no affect on the first column 
                    if (report_type == CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                        report_type == CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                        report_type == CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                        report_type == CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                    {
                        if (column.Key == "ActivityName" ||
                            column.Key == "ServiceGroupName" ||
                            column.Key == "AgentName" ||
                            column.Key == "ConnectedNumber" ||
                            column.Key == "CalledNumber" ||
                            column.Key == "CallingNumber" ||
                            column.Key == "AlarmSeverity" ||
                            column.Key == "WrapUp")
                        {
                            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                        }
                        else
                        {
                            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                            if (column.Key == "Duration")
                            {
                                column.SortComparer = new DurationStrComparer();
                            }
                            else if (column.Key == "StartDate" || column.Key == "EndDate")
                            {
                                column.Format = "MM/dd/yy";
                            }
                            else if (column.Key == "StartTime" || column.Key == "EndTime")
                            {
                                column.Format = "h:mm:ss tt";
                            }
                        }
                        if (report_type == CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                            report_type == CriteriaTypes.ReportType.HistoricalAgentActivityReport)
                        {
                            // Only these two detail reports hide the sort arrow. Detail and
                            // ActivityDetail still show it, although they get the same alignment.
                            column.SortIndicator = SortIndicator.Disabled;
                        }
                    }
                    else
                    {
                        column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    }

                    column.Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Bottom;
                    column.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    // this allows the column header to display all of its words and be over lapped by 
                    // another column header if it has to.
                    column.Header.Appearance.TextTrimming = TextTrimming.None;
                }

                if (report_type != CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport &&
                    report_type != CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                {
                    if (band.Columns.Exists(sLevelName))
                    {
                        band.Columns[sLevelName].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    }

                    // set proper alignment for the "DateHourQtrHour" column
                    if (band.Columns.Exists("DateHourQtrHour"))
                    {
                        band.Columns["DateHourQtrHour"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    }

                    // group the level name with the date column so they appear as one fixed column
                    UltraGridGroup levelGroup = band.Groups.Add("Level", "");
                    try
                    {
                        levelGroup.Columns.Add(band.Columns[sLevelName]);
                        levelGroup.Columns.Add(band.Columns["DateHourQtrHour"]);
                        if (firstColWidth > 0)
                        {
                            levelGroup.Columns[sLevelName].Width = firstColWidth;
                        }
                        else
                        {
                            levelGroup.Columns[sLevelName].Width = 1;
                        }
                        // The date/interval column has a fixed width of 90, whatever the level
                        // name width is.
                        levelGroup.Columns["DateHourQtrHour"].Width = 90;
                    }
                    catch (Exception)
                    {

                    }
                    levelGroup.Header.Fixed = true;
                    levelGroup.Header.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                    levelGroup.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                }

                // setup the utilization - multi level performance level grouping
                if (ourReportData != null)
                {
                    foreach (BaseReportLayout.ColumnGroupDesc colGroup in ourReportData.ColumnGroupList)
                    {
                        if (m_criteriaView.ColumnGroupInReport(colGroup.ColumnGroupName))
                        {
                            BuildReportGrid(band, colGroup, m_criteriaView.CriteriaObject.GroupColumnSettingsList);
                        }
                    }
                }

                // must be done after all columns and groups are added to work properly
                // suppress the column headers for all but the top level
                // in a utilization multi level grid.  This suppresion causes the column header
                // group text to appearr in a special cell within the row
                if (!band.Equals(theReportGrid.DisplayLayout.Bands[0]))
                {
                    band.ColHeadersVisible = false;
                    band.GroupHeadersVisible = false;
                }

                // must be done after all columns and is applied to levels/columns/column groups
                if (report_type == CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                    report_type == CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                    report_type == CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                    report_type == CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                {
                    // Both branches give three header lines, so every report type gets the same
                    // group header height.
                    band.GroupHeaderLines = 3;
                }
                else
                {
                    band.GroupHeaderLines = 3;
                }

            }
            // determine the maximum band in the grid with any data
            maxBandWithData = FindMaxBandWithRows(theReportGrid.Rows, 0);
        }

        /// <summary>
        /// Recursively returns the deepest band index that has at least one row. An empty or null
        /// collection returns 0, and so does any exception while walking the rows.
        /// </summary>
        public int FindMaxBandWithRows(RowsCollection rows, int bandIndex)
        {
            int maxBand = 0;

            try
            { 
                if (rows != null)
                {
                    foreach (UltraGridRow row in rows)
                    {
                        // The band index counts only when the collection has a row, so empty child
                        // bands do not raise the maximum.
                        maxBand = Math.Max(maxBand, bandIndex);
                        if (row.ChildBands != null)
                        {
                            foreach (UltraGridChildBand childBand in row.ChildBands)
                            {
                                maxBand = Math.Max(maxBand, FindMaxBandWithRows(childBand.Rows, childBand.Band.Index));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return (maxBand);
        }

        void theReportGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs args)
        {            
            if (report_type == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                report_type == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                Infragistics.Win.UltraWinGrid.CellsCollection collectionCells = args.Row.Cells;

                // Both cells are read through ToString(), so a null cell value throws here. The
                // detail and level name columns must exist in every band of these two report
                // types.
                string detailText = ((Object)collectionCells[sDetail].Value).ToString();
                string levelNameText = ((Object)collectionCells[sLevelName].Value).ToString();

                // Italics apply only to detail rows with no level name, meaning sub-rows beneath a
                // level row. The level rows themselves keep normal text.
                if(!String.IsNullOrEmpty(detailText) && String.IsNullOrEmpty(levelNameText) )
                {
                    // 900 seconds is a quarter hour. An interval shorter than that, for example
                    // 600 seconds, is shown in italics; exactly 900 is not. A value that is not a
                    // boxed int skips the check without failing.
                    if (collectionCells[sDataSeconds].Value is int &&
                        (int)((Object)collectionCells[sDataSeconds].Value) < 900)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in collectionCells)
                        {
                            cell.Appearance.FontData.Italic = DefaultableBoolean.True;
                        }
                    }
                }
            }
        }
    }
}
