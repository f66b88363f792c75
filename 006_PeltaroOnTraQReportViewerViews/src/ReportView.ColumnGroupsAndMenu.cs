/*
 * Handles the report grid's right-click and toolbar actions, and the column group and date
 * bookkeeping behind them, as one part of the partial ReportView class. Before display, the
 * criteria's column group list is matched against the column groups in the report data. Only
 * groups present in the data remain, their names follow the data, and an override group ID can
 * force a single checked group. A right-click on a group header opens a column picker and, on OK,
 * stores each column's hidden state in RememberColumnsHiddenInGroup under the group key. A
 * right-click on a cell fills shared fields (chart object name, chart and life of call dates,
 * chart_button_msg) that ultraToolbarsManager_ToolClick later reads when a popup tool is chosen.
 * Grid date text becomes short date ranges by matching its form (week text, a time stamp, text
 * starting with a month initial, or a plain date), climbing to parent rows when a child row's text
 * is not enough.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Peltaro.OnTraQReportInterface;
using static Peltaro.OnTraQReportInterface.Criteria;
using Peltaro.OnTraqReportViewer;
using Peltaro.OnTraqReportViewer.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;


namespace Peltaro.OnTraqReportViewer.Views
{
    public partial class ReportView : ReportAndChartViewBase, Infragistics.Win.IUIElementCreationFilter, Infragistics.Win.IUIElementDrawFilter
    {
        /// <summary>
        /// Cuts strText at each match of strFind, appending the part before the match plus
        /// strReplace, then appends whatever remains after the last match. Example: "a-b-c" with
        /// "-" and "+": the first match at 1 gives "a+" and leaves "b-c", the next gives "a+b+" and
        /// leaves "c", and no match remains, so "c" is appended for "a+b+c". With no match a
        /// non-empty input comes back unchanged.
        /// </summary>
        public static String ReplaceInString(String strText, String strFind, String strReplace)
        {
            int headPosition = strText.IndexOf(strFind);
            String returnString = "";

            while (headPosition != -1)
            {
                returnString += strText.Substring(0, headPosition) + strReplace;
                strText = strText.Substring(headPosition + strFind.Length);
                headPosition = strText.IndexOf(strFind);
            }

            if (strText.Length > 0)
            {
                returnString += strText;
            }

            return returnString;
        }

        /// <summary>
        /// Applies only to the two historical performance report types. Groups absent from the
        /// report data, or whose ID already appeared earlier in the list, are queued for removal,
        /// and surviving groups take the data's name. When override_col_grp_id is above zero, that
        /// group is the only positive-ID group left checked, and it is appended from the report
        /// data if the criteria lacked it.
        /// </summary>
        private void UpdateCriteriaObjColumnGrpsFromPerfData()
        {
            // If this is a Level Agent Perf or LEvel Agent Form report then check for any col group subject areas in criteria list
            // that do not have perf data and remove them
            if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                // IDs of groups already accepted in this pass; a later item with the same ID is
                // treated as a duplicate and queued for removal.
                List<int> checked_columns = new List<int>();
                System.Collections.ArrayList columns_to_remove = new System.Collections.ArrayList();
                String pkg_col_grp_name = String.Empty;
                // Set when the override group is met in the criteria list; if it stays false, the
                // override group is appended from the report data after the loop.
                Boolean override_col_grp_found_in_criteria = false;

                foreach (ColumnGroupItem cgi in m_criteriaView.CriteriaObject.ColumnGroupList)
                {
                    // Seeded with the criteria name so IsColGroupInReportData can overwrite it
                    // through ref when the report data names the group differently.
                    pkg_col_grp_name = cgi.Name;
                    // Check the perf data for the column to make sure it's there/valid
                    if (!(IsColGroupInReportData(cgi.ID, ref pkg_col_grp_name)) || checked_columns.Contains(cgi.ID))
                    {
                        columns_to_remove.Add(cgi.ID);

                    }
                    else
                    {
                        checked_columns.Add(cgi.ID);

                        // Override mode: the override ID is forced checked, other items with a
                        // positive ID are cleared, and items with ID zero or below keep their
                        // checked state.
                        if (override_col_grp_id > 0)
                        {
                            if (cgi.ID == override_col_grp_id)
                            {
                                override_col_grp_found_in_criteria = true;
                                cgi.Checked = true;
                            }
                            else
                            {
                                // Do not allow anything else to be checked/true when we are in overridden mode
                                if (cgi.ID > 0)
                                {
                                    cgi.Checked = false;
                                }
                            }
                        }

                        // if the col grp name in the criteria is not not the same as it is in the perf data then update to perf data name
                        if (cgi.Name != pkg_col_grp_name)
                        {
                            // Called before the rename below, so it still receives the item
                            // carrying its old name together with the new one.
                            UpdateGroupNameForSettings(cgi, pkg_col_grp_name);
                            cgi.Name = pkg_col_grp_name;
                        }
                    }
                }
                // Removal runs after the loop so the list is not changed while the foreach above
                // enumerates it. Each ID is looked up again, and the first item with that ID is
                // the one removed.
                foreach (int cr_col in columns_to_remove)
                {
                    m_criteriaView.CriteriaObject.ColumnGroupList.Remove(GetColumnGroupItemByID(cr_col));
                }

                // If we are overriding the default column group and it's value was not found in the criteria list (ie parent report cgis) then add it now
                if (override_col_grp_id > 0 && !override_col_grp_found_in_criteria)
                {
                    // Searches the report data's column groups for the override ID and appends the
                    // first match as a checked item; when no group matches, nothing is added.
                    foreach (BaseReportLayout.ColumnGroupDesc cgd in this.GetReportData().ColumnGroupList)
                    {
                        if (cgd.ColumnGroupId == override_col_grp_id)
                        {
                            // add it as checked
                            ColumnGroupItem cgi = new ColumnGroupItem();
                            cgi.ID = cgd.ColumnGroupId;
                            cgi.Name = cgd.ColumnGroupName;
                            cgi.Checked = true;
                            m_criteriaView.CriteriaObject.ColumnGroupList.Add(cgi);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of the criteria's column group list that returns the first item with the
        /// given ID, or null when no item has it.
        /// </summary>
        private ColumnGroupItem GetColumnGroupItemByID(int GroupColumnItemID)
        {
            ColumnGroupItem cgi = null;
            foreach (ColumnGroupItem c in m_criteriaView.CriteriaObject.ColumnGroupList)
            {

                if (c.ID == GroupColumnItemID)
                {
                    cgi = c;
                    break;
                }
            }
            return cgi;
            
        }

        /// <summary>
        /// Returns true when the report data lists a column group with this ID, and then leaves
        /// that group's name in new_name. Returns false when there is no report data or no group
        /// matches, leaving new_name as it was passed in.
        /// </summary>
        private bool IsColGroupInReportData(int GroupColumnItemID, ref String new_name)
        {
            Boolean column_found_in_perf_data = false;
            BaseReportLayout perf_data = this.GetReportData();
            if (perf_data != null)
            {
                foreach (BaseReportLayout.ColumnGroupDesc cgd in perf_data.ColumnGroupList)
                {
                    if (cgd.ColumnGroupId == GroupColumnItemID)
                    {
                        column_found_in_perf_data = true;
                        if (new_name != cgd.ColumnGroupName)
                        {
                            new_name = cgd.ColumnGroupName;
                            break;
                        }
                        else
                        {
                            // Name the same no need to do anything
                            break;
                        }
                        
                    }
                }
            }
            return column_found_in_perf_data;
        }

        /// <summary>
        /// Builds the grid column key prefix for a column group paired with a data group item. ID 0
        /// named "Total" gives "Tot" plus the item's GridGroupKeySuffix, and ID 0 named "All" gives
        /// an empty prefix. Any other group gives its name plus the suffix, so name "Sales" with
        /// suffix "_X" gives "Sales_X".
        /// </summary>
        private String GetColPrefix(BaseReportLayout.ColumnGroupDesc cgd, BaseReportLayout.DataGroupItem dgi)
        {
            String col_prefix = String.Empty;
            if (cgd.ColumnGroupName == "Total" && cgd.ColumnGroupId == 0)
            {
                col_prefix = "Tot" + dgi.GridGroupKeySuffix; ;
            }
            else if (cgd.ColumnGroupName == "All" && cgd.ColumnGroupId == 0)
            {
                col_prefix = String.Empty;
            }
            else
            {
                col_prefix = cgd.ColumnGroupName + dgi.GridGroupKeySuffix; ;
            }
            return col_prefix;
        }

        /// <summary>
        /// Right-click on a group header opens the column picker for that group;
        /// right-click on a cell prepares chart and life of call data and shows the popup menu.
        /// </summary>
        private void theReportGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Errors anywhere in the handler reach the outer catch, which reports all but one
            // key-not-found message.
            try
            {
                Point pointControl = new Point(e.X, e.Y);

                if (e.Button == MouseButtons.Right)
                {
                    // Hit-tests the grid's UI element tree at the mouse position, which
                    // MouseEventArgs gives in grid coordinates.
                    Infragistics.Win.UIElement element = theReportGrid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));

                    if (element != null)
                    {
                        // A text element whose parent is a header element means the click landed
                        // on header text rather than on a cell.
                        if ((element is Infragistics.Win.TextUIElement) && (element.Parent is HeaderUIElement))
                        {
                            if (element.Parent.ChildElements.Count > 0 && element.Parent.ChildElements[0] is Infragistics.Win.TextUIElementBase)
                            {   
                                // Failures while resolving the group or applying the picker are
                                // swallowed here and never reach the outer handler's message.
                                try
                                {   
                                    // Resolves the GroupHeader from the header's first text child;
                                    // only a non-null result can open the picker.
                                    GroupHeader theHeader = (GroupHeader)((Infragistics.Win.TextUIElementBase)element.Parent.ChildElements[0]).GetContext(typeof(GroupHeader));
                                    if (theHeader != null)
                                    {
                                        String group_header_key = theHeader.Group.Key;
                                        BaseReportLayout report_data = GetReportData();
                                        BaseReportLayout.DataGroupItem current_data_group_item = null;
                                        String column_group_name = String.Empty;
                                        int column_group_id = 0;
                                        String column_group_prefix = String.Empty;
                                        // Compares the header key with every pairing of a column
                                        // group name and a data group item's GridGroupKeySuffix.
                                        // The first equal pairing supplies the group ID, name,
                                        // data group item and column prefix. Example: key
                                        // "Sales_X" matches group "Sales" paired with suffix "_X".
                                        foreach(BaseReportLayout.ColumnGroupDesc cgd in report_data.ColumnGroupList)
                                        {                                          
                                            foreach(BaseReportLayout.DataGroupItem dgi in report_data.DataGroupItemList)
                                            {
                                                String key = cgd.ColumnGroupName + dgi.GridGroupKeySuffix;
                                                if (group_header_key == key)
                                                {
                                                    current_data_group_item = dgi;
                                                    column_group_id = cgd.ColumnGroupId;
                                                    column_group_name = cgd.ColumnGroupName;
                                                    column_group_prefix = GetColPrefix(cgd, dgi);
                                                    break; 
                                                }
                                            }
                                            // The inner break leaves only the item loop, so this
                                            // check ends the outer loop once a match has filled
                                            // the name.
                                            if (!String.IsNullOrEmpty(column_group_name))
                                            {
                                                break;
                                            }


                                            }
                                        // An empty name means no pairing matched the key, and no
                                        // picker is shown.
                                        if (!String.IsNullOrEmpty(column_group_name))
                                        {
                                        

                                            // The picker works on the grid directly; after OK the
                                            // result is read back from the grid group's columns,
                                            // not from the picker.
                                            ReportColumnsPicker rep = new ReportColumnsPicker(column_group_name, column_group_id, group_header_key,
                                                column_group_prefix, current_data_group_item, theReportGrid, m_oMessageLog);
                                            Point loc_rep = this.PointToScreen(pointControl);

                                            // Keeps the picker on the working area of the screen
                                            // under the click, moving it to 10 pixels from the
                                            // right or bottom edge when it would overflow.
                                            // Example: with the working area's right edge at 1920,
                                            // a picker 400 wide and screen X 1700, 1700 + 400
                                            // passes 1920, so X becomes 1920 - 400 - 10 = 1510. A
                                            // click at X or Y zero skips this adjustment.
                                            if (pointControl.X != 0 && pointControl.Y != 0)
                                            {
                                                Screen s = Screen.FromPoint(loc_rep);

                                                if (loc_rep.X + rep.Width > s.WorkingArea.Right)
                                                {
                                                    loc_rep = new Point(s.WorkingArea.Right - rep.Width - 10, loc_rep.Y);
                                                }

                                                if (loc_rep.Y + rep.Height > s.WorkingArea.Bottom)
                                                {
                                                    loc_rep = new Point(loc_rep.X, s.WorkingArea.Bottom - rep.Height - 10);
                                                }
                                            }
                                            rep.Location = loc_rep;


                                            

                                            // Shown modally with this view as owner; only OK
                                            // records the resulting column visibility.
                                            if (rep.ShowDialog(this) == DialogResult.OK)
                                            {
                                                // Looks up the grid group by the same header key
                                                // that was matched above.
                                                UltraGridGroup overridden_group = theReportGrid.DisplayLayout.Bands[0].Groups[group_header_key];
                                                
                                                Dictionary<String, Boolean> column_visibility_settings = null;
                                               
                                                // One dictionary per group key, created on first use
                                                // and reused afterwards, so entries from earlier
                                                // picks on the same group persist.
                                                if (!RememberColumnsHiddenInGroup.TryGetValue(overridden_group.Key, out column_visibility_settings))
                                                {
                                                    column_visibility_settings = new Dictionary<string, bool>();
                                                    RememberColumnsHiddenInGroup.Add(overridden_group.Key, column_visibility_settings);
                                                }
                                                
                                                // For each data group column valid for this column
                                                // group, the grid column keyed prefix + name is
                                                // found in the group. Its Hidden flag is written
                                                // into the dictionary, replacing any earlier value;
                                                // valid columns missing from the group are not
                                                // recorded.
                                                foreach (BaseReportLayout.DataGroupItem.DataGroupColumn dgc in current_data_group_item.DataGroupColItemList)
                                                {

                                                    // Only looking for those data group columns that are valid for the current column group
                                                    String col_key = column_group_prefix + dgc.Name;
                                                    if (dgc.IsValidForColumnGroup(column_group_id))
                                                    {
                                                        Boolean is_hidden = false;
                                                        foreach (UltraGridColumn ugc in overridden_group.Columns)
                                                        {
                                                            if (ugc.Key == col_key)
                                                            {
                                                                is_hidden = ugc.Hidden;
                                                                // Look to see if the value is already in the settings dict to add or overwwrite
                                                                if (column_visibility_settings.ContainsKey(col_key))
                                                                {
                                                                    column_visibility_settings[col_key] = is_hidden;
                                                                }
                                                                else
                                                                {
                                                                    // Add the new key value to the list
                                                                    column_visibility_settings.Add(col_key, is_hidden);
                                                                }
                                                                break;
                                                            }

                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    
                                    }

 

                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        else if (element is Infragistics.Win.TextUIElement)
                        {
                            // A text element outside a header: the cell under it, if any, drives
                            // chart and life of call preparation before the popup menu opens at
                            // the click point in screen coordinates.
                            UltraGridCell theCell = (UltraGridCell)element.GetContext(typeof(UltraGridCell));

                            if (theCell != null)
                            {
                                // Order matters: PrepareForChart sets m_chartObjName, which
                                // PrepareForLifeOfCall falls back on when the clicked row's level
                                // name is empty.
                                PrepareForChart(theCell);
                                PrepareForLifeOfCall(theCell);

                                ((PopupMenuTool)ultraToolbarsManager.Tools["rptviewPopup"]).ShowPopup(PointToScreen(pointControl), this);
                            }                            
                        }
                    }
                }
            }
            catch (Exception theException)
            {
                // Exceptions whose message equals this key-not-found text are dropped without a
                // message; all others go to GenerateMessage.
                if (theException.Message != "Key not found\r\nParameter name: key")
                {
                    GenerateMessage("theReportGrid_MouseDown", theException);
                }

            } 
        }

        /// <summary>
        /// For the two historical performance report types, records the clicked column, object name
        /// and date range the chart tool will use. It also sets chart_button_msg to text the chart
        /// tool shows instead of charting, or to empty when charting can go ahead. A click on the
        /// level name or DateHourQtrHour column updates only m_chartColName.
        /// </summary>
        private void PrepareForChart(UltraGridCell theCell)
        {
            
             if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                try
                {
                    m_chartColName = theCell.Column.Key;

                    if ((m_chartColName != sLevelName) && (m_chartColName != "DateHourQtrHour"))
                    {
                        // With no report detail option checked there are no time rows to chart, so
                        // a message is set and the rest is skipped.
                        if (!OkToChartData())
                        {
                            chart_button_msg = "To chart data from the grid, please check at least  one of Quarter Hour, Hour, Day, Week or Month Total on Report Detail Options, \n" +
                             "click Display to refresh the grid,  then right-click on a cell again.";
                            return;
                        }

                        UltraGridRow theRow = theCell.Row;
                        CellsCollection theCells = (CellsCollection)theRow.Cells;

                        m_chartDateHourQtrHourDescr = theCells["DateHourQtrHour"].Value.ToString();
                        // "All" with a single band means the summary row has no child time rows,
                        // and "No Records" means the level has no data; either way nothing is
                        // charted.
                        if (((m_chartDateHourQtrHourDescr.Trim() == "All") &&
                              (theReportGrid.DisplayLayout.Bands.Count == 1)) ||
                              (m_chartDateHourQtrHourDescr.Trim() == "No Records"))
                        {
                            chart_button_msg = "There are no results for the Level or no qtr hr, hour or day totals to chart.\nPlease either select one of the Report Detail checkboxes and reDisplay\n or close and change your Agent or Service Group selection to reopen the viewer.";
                            return;
                        }
                        // An empty level name means a nested row; the name is taken from the
                        // nearest ancestor row that has one.
                        m_chartObjName = theCells[sLevelName].Value.ToString();
                        if (m_chartObjName == "")
                            GetParentRowsObjectName(theRow);
                        // A summary row charts twelve months from its first child's date and sets
                        // m_bOverrideFrequencyToHighest; any other row charts the range its own
                        // date text covers.
                        if (m_chartDateHourQtrHourDescr.Trim() == "All")
                        {
                            GetStartAndEndDatesForSummaryRow(theRow);
                            m_bOverrideFrequencyToHighest = true;
                        }
                        else
                        {
                            m_chartStartDate = theCells["DateHourQtrHour"].Value.ToString();
                            int iCount = 0;
                            GetShortDateRangeForDate(theRow, ref m_chartStartDate, ref m_chartEndDate, ref iCount);
                            // GetShortDateRangeForDate counts its calls in iCount and stops past
                            // 1000, so a count above 1000 means no usable date was reached.
                            if (iCount > 1000)
                                chart_button_msg = "There are no valid results to chart.  \nPlease request a new report to include day, week or month totals.";
                            else
                                chart_button_msg = "";
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure, such as a missing cell key or an unparsable date, leaves a
                    // message so the chart tool reports it instead of charting.
                    chart_button_msg = "There are no valid results to chart.  \nPlease request a new report to include day, week or month totals.";
                }
            }

        }

        /// <summary>
        /// For the same report types, sets m_lifeofcallObjName, m_lifeofcallStartDate and
        /// m_lifeofcallEndDate from the clicked row. A "No Records" or "All" row gets today at
        /// midnight as start and the current time as end. Otherwise the start is the row's
        /// StartDateTime and the end is one step of the row's detail level later.
        /// </summary>
        private void PrepareForLifeOfCall(UltraGridCell theCell)
        {
            
             if (report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                report_type == RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
            {
                try
                {
                    DateTime theDateTime = System.DateTime.Now;
                    DateTime nextDateTime = System.DateTime.Now;

                    String colName = theCell.Column.Key;

                    UltraGridRow theRow = theCell.Row;
                    CellsCollection theCells = (CellsCollection)theRow.Cells;

                    m_lifeofcallObjName = theCells[sLevelName].Value.ToString();
                    if (m_lifeofcallObjName == "")
                        m_lifeofcallObjName = m_chartObjName;

                    if (String.Equals(theCells["DateHourQtrHour"].Value.ToString(), "No Records"))
                    {
                        theDateTime = DateTime.Today;
                    }
                    else if (String.Equals(theCells["DateHourQtrHour"].Value.ToString(), "All"))
                    {
                        theDateTime = DateTime.Today;
                    }
                    else
                    {
                        m_lifeofcallStartDate = theCells["StartDateTime"].Value.ToString();
                        theDateTime = System.DateTime.Parse(m_lifeofcallStartDate);

                        // Steps by detail level: an hourly row starting at 09:00 ends at 10:00, a
                        // quarter hour row ends 15 minutes later, and an unrecognised detail value
                        // falls back to one day.
                        switch (theCells[sDetail].Value.ToString())
                        {
                            case sMonthly:
                                nextDateTime = theDateTime.AddMonths(1);
                                break;

                            case sWeekly:
                                nextDateTime = theDateTime.AddDays(7);
                                break;

                            case sDaily:
                                nextDateTime = theDateTime.AddDays(1);
                                break;

                            case sHourly:
                                nextDateTime = theDateTime.AddHours(1);
                                break;

                            case sQuarterly:
                                nextDateTime = theDateTime.AddMinutes(15);
                                break;

                            default:
                                nextDateTime = theDateTime.AddDays(1);
                                break;
                        }
                    }

                    // Both values are stored as text in the current culture's default format. An
                    // earlier exception, such as an unparsable StartDateTime, is swallowed and
                    // skips these two assignments.
                    m_lifeofcallStartDate = theDateTime.ToString();
                    m_lifeofcallEndDate = nextDateTime.ToString();

                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// For a summary ("All") row, sets m_chartStartDate from the first child row's
        /// DateHourQtrHour text and m_chartEndDate to twelve months after it. Week text yields its
        /// first date, and a time stamp yields its date part, or the parent row's range when that
        /// part is not slash-separated digits. Text starting with a month initial is parsed as a
        /// date, and unparsable text becomes today.
        /// </summary>
        private void GetStartAndEndDatesForSummaryRow(UltraGridRow theRow)
        {
            // Matches one or two digit month and day and a two to four digit year separated by
            // slashes, the date part of a time stamp.
            System.Text.RegularExpressions.Regex dateRegex = new System.Text.RegularExpressions.Regex(@"^([0-9]{1,2})/([0-9]{1,2})/([0-9]{2,4})$");
            
            UltraGridRow childRow=null;

            ChildBandsCollection childRows = (ChildBandsCollection)theRow.ChildBands;
            // Without child bands there is nothing to chart, so a message box is shown and
            // m_chartStartDate is set to "No Records" while the end date is left untouched.
            if (childRows == null)
            {
                System.Windows.Forms.MessageBox.Show("There are no results for the Level to chart.", "Chart Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_chartStartDate = "No Records";
                return;
            }
            else
            {
                childRow = (UltraGridRow)childRows.FirstRow;
            }

            CellsCollection theCells = (CellsCollection)childRow.Cells;

            m_chartStartDate = theCells["DateHourQtrHour"].Value.ToString();
            if (m_chartStartDate.StartsWith("Week"))
            {
                char[] cDelim = { ':' };
                // Week text is split at the colon, and the text before " to " is parsed, so the
                // week's first day becomes the start.
                String[] strValues = m_chartStartDate.Split(cDelim);
                // "Week Of: June 2, 2008 to June 8, 2008" - so split it and get date(s), use
                m_chartStartDate = strValues[1].Split(new String[] { " to " }, StringSplitOptions.None)[0]; // this is startDate
                System.DateTime startDate = System.DateTime.Parse(m_chartStartDate);
                m_chartStartDate = startDate.ToShortDateString();
            }
            else if (m_chartStartDate.EndsWith("AM") || m_chartStartDate.EndsWith("PM"))
            {
                // "Week of Month Dates for drilldown possibilites:
                // 10/18/2008 12:00:00 AM
                char[] cDelim = { ' ' };
                // A time stamp splits on spaces into date, time and AM/PM. Exactly three parts
                // with a date-shaped first part give the date; anything else defers to the parent
                // row's text through GetShortDateRangeForDate.
                String[] strValues = m_chartStartDate.Split(cDelim);
                if (strValues.Length == 3 && dateRegex.IsMatch(strValues[0]))
                {
                    m_chartStartDate = strValues[0];
                }
                else
                {
                    int iCount = 0;
                    theRow = theRow.ParentRow;
                    theCells = (CellsCollection)theRow.Cells;
                    m_chartStartDate = theCells["DateHourQtrHour"].Value.ToString();
                    GetShortDateRangeForDate(theRow, ref m_chartStartDate, ref m_chartEndDate, ref iCount);
                }
            }
            else if (m_chartStartDate.StartsWith("J") || m_chartStartDate.StartsWith("F") || m_chartStartDate.StartsWith("M") ||
                     m_chartStartDate.StartsWith("A") || m_chartStartDate.StartsWith("S") || m_chartStartDate.StartsWith("O") ||
                     m_chartStartDate.StartsWith("N") || m_chartStartDate.StartsWith("D"))
            {
                // "October 2008" - for instance
                System.DateTime markDate = System.DateTime.Parse(m_chartStartDate);
                // Text beginning with one of these letters is taken as a month name with a year;
                // parsing it gives the first day of that month.
                m_chartStartDate = markDate.ToShortDateString();
            }
            else if (!IsDate(m_chartStartDate))
            {
                // Seems to be a value we haven't thought about
                m_chartStartDate = System.DateTime.Now.ToShortDateString();
            }
            // End date is one year after the start date
            System.Globalization.Calendar calendarInfo = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            // The end is twelve months after the start by the invariant calendar; when the target
            // month is shorter, the day is clamped, so a leap day start ends on the last day of
            // February the next year.
            System.DateTime newEndDate = calendarInfo.AddMonths(System.DateTime.Parse(m_chartStartDate), 12);
            m_chartEndDate = newEndDate.ToShortDateString();
        }

        /// <summary>
        /// True when at least one of the quarter hour, hour, day or week/month total details is
        /// checked in the criteria; false only when all four are off.
        /// </summary>
        private bool OkToChartData()
        {
            // if they don't select at least one report detail item - then return
            if ((!m_criteriaView.CriteriaObject.ReptDetailQtrHour) &&
               (!m_criteriaView.CriteriaObject.ReptDetailHour) &&
               (!m_criteriaView.CriteriaObject.ReptDetailDayTotal) &&
               (!m_criteriaView.CriteriaObject.ReptDetailWeekOrMoTotal))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Climbs the parent chain recursively until a row has a non-empty level name cell and
        /// stores that name in m_chartObjName. Example: a day row under a week row under a named
        /// level row stops at the third row.
        /// </summary>
        private void GetParentRowsObjectName(UltraGridRow theRow)
        {

            UltraGridRow parentRow = theRow.ParentRow;
            CellsCollection parentCells = (CellsCollection)parentRow.Cells;

            m_chartObjName = parentCells[sLevelName].Value.ToString();
            if (m_chartObjName == "")
                GetParentRowsObjectName(parentRow);
        }

        /// <summary>
        /// Sets sStartDate and sEndDate to the default chart range the criteria's date selection
        /// implies: last N days, weeks or months; an explicit range; the current day, week, month
        /// or year; or, for any other selection, the first and last StartDateTime in the loaded
        /// tables. Exceptions are swallowed.
        /// </summary>
        private void GetShortDateRangeForChartTemplate(ref String sStartDate, ref String sEndDate)
        {
            // use this to get default timescale from ChartTemplate object when
            // reportview originally opened  - they'll be able to reset it later.

            try
            {
                DateTime startDate = System.DateTime.Now;
                DateTime endDate = System.DateTime.Now;

                int dateSelection = m_criteriaView.CriteriaObject.DateSelectionType;
                if (dateSelection == (int)RptViewerTypes.CriteriaTypes.DateSelectionType.LastN)
                {
                    int lastUnit = m_criteriaView.CriteriaObject.NLastUnit;
                    int lastDaysWeeksMonths = m_criteriaView.CriteriaObject.NLastDaysWeeksMonths;
                    if (lastUnit == (int)RptViewerTypes.CriteriaTypes.NLastUnitType.Days)
                    {
                        // Days example: N = 10 gives a start ten days before now and an end at
                        // yesterday.
                        startDate = System.DateTime.Now.Subtract(new TimeSpan(lastDaysWeeksMonths, 0, 0, 0));  // ex: past 10 days = today minus 10 days
                        endDate = System.DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0)); // base last day off of yesterday
                    }
                    else if (lastUnit == (int)RptViewerTypes.CriteriaTypes.NLastUnitType.Weeks)
                    {
                        // we want past 4 complete weeks (sun-sat), so back up to today's saturday
                        int iDaysToSaturday = 0;
                        // Days back to the most recent Saturday before today, from 1 on Sunday to
                        // 7 on Saturday, so today's week is never included.
                        if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday)
                            iDaysToSaturday = 1;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Monday)
                            iDaysToSaturday = 2;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Tuesday)
                            iDaysToSaturday = 3;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Wednesday)
                            iDaysToSaturday = 4;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Thursday)
                            iDaysToSaturday = 5;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Friday)
                            iDaysToSaturday = 6;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday)
                            iDaysToSaturday = 7;

                        // Example on a Wednesday with N = 2: iDaysToSaturday is 4, the end is 4
                        // days back on a Saturday, and the start is 4 - 1 + 14 = 17 days back on a
                        // Sunday, giving two whole Sunday to Saturday weeks.
                        startDate = System.DateTime.Now.Subtract(new TimeSpan((iDaysToSaturday - 1 + (lastDaysWeeksMonths * 7)), 0, 0, 0));
                        endDate = System.DateTime.Now.Subtract(new TimeSpan(iDaysToSaturday, 0, 0, 0));
                    }
                    else // Months
                    {
                        // we want past 3 complete months,starting with 1st of the month and going to the last day of the last month

                        // change default start date if necessary - start date = 1st day of N months ago
                        DateTime monthAgo = System.DateTime.Now.AddMonths(-lastDaysWeeksMonths);

                        // The start is the first of the month N months back and the end is the
                        // last day of last month. With N = 3 in month 5, the range runs from the
                        // first of month 2 to the last day of month 4. The built month/day/year
                        // text is parsed with the current culture.
                        startDate = System.DateTime.Parse(monthAgo.Month.ToString() + "/01/" + monthAgo.Year.ToString());


                        DateTime lastMonths = System.DateTime.Now.AddMonths(-1);
                        int iDaysInMonth = System.DateTime.DaysInMonth(lastMonths.Year, lastMonths.Month);
                        // DaysInMonth gives the last day, such as 30 for a 30-day month, so the
                        // end falls on that month's final day.
                        endDate = System.DateTime.Parse(lastMonths.Month.ToString() + "/" + iDaysInMonth.ToString() + "/" + lastMonths.Year.ToString());
                    }

                    sStartDate = startDate.ToShortDateString();
                    sEndDate = endDate.ToShortDateString();
                }
                else if (dateSelection == (int)RptViewerTypes.CriteriaTypes.DateSelectionType.DateRange)
                {
                    // Pass default start and end dates from request back to viewer
                    startDate = System.DateTime.Parse(m_criteriaView.CriteriaObject.DateRangeStartDate);
                    endDate = System.DateTime.Parse(m_criteriaView.CriteriaObject.DateRangeEndDate);

                    sStartDate = startDate.ToShortDateString();
                    sEndDate = endDate.ToShortDateString();
                }
                else if (dateSelection == (int)RptViewerTypes.CriteriaTypes.DateSelectionType.Current)
                {

                    int timeUnit = m_criteriaView.CriteriaObject.CurrentUnitType;
                    if (timeUnit == (int)RptViewerTypes.CriteriaTypes.CurrentUnitType.Day)
                    {
                        startDate = System.DateTime.Now;
                        endDate = System.DateTime.Now;
                        sStartDate = startDate.ToShortDateString();
                        sEndDate = endDate.ToShortDateString();
                    }
                    else if (timeUnit == (int)RptViewerTypes.CriteriaTypes.CurrentUnitType.Week)
                    {
                        // Days back to the most recent Sunday, 0 on Sunday itself, so the current
                        // week starts on Sunday and runs to yesterday. Example: on a Thursday the
                        // value is 4.
                        int iDaysToSunday = 0;
                        if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday)
                            iDaysToSunday = 0;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Monday)
                            iDaysToSunday = 1;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Tuesday)
                            iDaysToSunday = 2;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Wednesday)
                            iDaysToSunday = 3;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Thursday)
                            iDaysToSunday = 4;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Friday)
                            iDaysToSunday = 5;
                        else if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday)
                            iDaysToSunday = 6;

                        startDate = System.DateTime.Now.Subtract(new TimeSpan(iDaysToSunday, 0, 0, 0));
                        endDate = System.DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
                        sStartDate = startDate.ToShortDateString();
                        sEndDate = endDate.ToShortDateString();
                    }
                    else if (timeUnit == (int)RptViewerTypes.CriteriaTypes.CurrentUnitType.Month)
                    {
                        // The current month runs from the first of this month to yesterday; the
                        // current year below runs from the first day of the year to yesterday.
                        startDate = System.DateTime.Parse(System.DateTime.Now.Month.ToString() + "/01/" + System.DateTime.Now.Year.ToString());
                        endDate = System.DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
                        sStartDate = startDate.ToShortDateString();
                        sEndDate = endDate.ToShortDateString();
                    }
                    else if (timeUnit == (int)RptViewerTypes.CriteriaTypes.CurrentUnitType.Year)
                    {
                        startDate = System.DateTime.Parse("01/01/" + System.DateTime.Now.Year.ToString());
                        endDate = System.DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
                        sStartDate = startDate.ToShortDateString();
                        sEndDate = endDate.ToShortDateString();
                    }
                }
                else
                {
                    // if they selected All then get the dates by looking at all returned data
                    GetShortDateRangeForChartTemplateForAllAvailableDates(ref sStartDate, ref sEndDate);

                    // When the loaded tables give no parsable start or end, that side falls back
                    // to the current date held in startDate or endDate.
                    if (!IsDate(sStartDate))
                    {
                        sStartDate = startDate.ToShortDateString();
                    }
                    if (!IsDate(sEndDate))
                    {
                        sEndDate = endDate.ToShortDateString();
                    }
                }
            }
            catch (Exception theException)
            {
                // The message is read but not reported, so a failure in any branch ends quietly
                // with whatever the ref strings then hold.
                String message = theException.Message;
            }
        }

        /// <summary>
        /// Scans each table whose name contains the month, week or date performance table markers
        /// or "Hour", in table and row order. The first row's StartDateTime becomes the start only
        /// while sStartDate is still empty, and every row overwrites the end. The result is
        /// therefore first and last in table and row order, not the smallest and largest dates.
        /// </summary>
        private void GetShortDateRangeForChartTemplateForAllAvailableDates(ref String sStartDate, ref String strEndDate)
        {
            System.Data.DataTable theTable;
            foreach (System.Data.DataTable theTable_loopVariable in dataSource.Tables)
            {
                theTable = theTable_loopVariable;
                if (theTable.TableName.Contains(sPerfMonth) || theTable.TableName.Contains(sPerfWeek) || theTable.TableName.Contains(sPerfDate) || theTable.TableName.Contains("Hour"))
                {
                    // get starting date

                    System.Data.DataRow theRow;

                    foreach (System.Data.DataRow theRow_loopVariable in theTable.Rows)
                    {
                        theRow = theRow_loopVariable;
                        if (sStartDate == "")
                            sStartDate = ((DateTime)theRow["StartDateTime"]).ToShortDateString();
                        strEndDate = ((DateTime)theRow["StartDateTime"]).ToShortDateString();
                    }
                }
            }
        }

        /// <summary>
        /// Turns one row's DateHourQtrHour text, passed in startDate, into a short date range in
        /// startDate and endDate by matching its form. Week text spans its first day plus six days,
        /// and a time stamp gives a single day or defers to the parent row. Text starting with a
        /// month initial spans the whole month, other parsable text is a single day, and anything
        /// else becomes today.
        /// </summary>
        private void GetShortDateRangeForDate(UltraGridRow theRow, ref String startDate, ref String endDate, ref int iCount)
        {
            
            // Prevents out of stack memory error when attempting to display the chart.
            System.Text.RegularExpressions.Regex dateRegex = new System.Text.RegularExpressions.Regex(@"^([0-9]{1,2})/([0-9]{1,2})/([0-9]{2,4})$");
            try
            {
                // iCount counts calls along the parent recursion; past 1000 the climb stops and
                // m_chartStartDate is set to "No Records" without changing the ref values.
                if (iCount > 1000)
                {
                    m_chartStartDate = "No Records";
                    return;
                }
                iCount = iCount + 1;

                if (startDate.StartsWith("Week"))
                {
                    char[] cDelim = { ':' };
                    String[] strValues = startDate.Split(cDelim);
                    // "Week Of: June 2, 2008 to June 8, 2008" - so split it and get date(s), use
                    startDate = strValues[1].Split(new String[] { " to " }, StringSplitOptions.None)[0]; // this is startDate
                    System.DateTime move = System.DateTime.Parse(startDate);
                    startDate = move.ToShortDateString();
                    // Six days are added to the first day, so a week starting on a Monday ends on
                    // the following Sunday.
                    move = System.Globalization.CultureInfo.InvariantCulture.Calendar.AddDays(System.DateTime.Parse(startDate), 6);
                    endDate = move.ToShortDateString();
                }
                else if (startDate.EndsWith("AM") || startDate.EndsWith("PM"))
                {
                    // "Week of Month Dates for drilldown possibilites:
                    // 10/18/2008 12:00:00 AM
                    char[] cDelim = { ' ' };
                    String[] strValues = startDate.Split(cDelim);
                    // A date-shaped first part makes the range that single day; otherwise the
                    // parent row's text is tried by recursion, sharing iCount.
                    if (strValues.Length == 3 && dateRegex.IsMatch(strValues[0]))
                    {
                        startDate = strValues[0];
                        endDate = strValues[0];
                    }
                    else
                    {
                        UltraGridRow parentRow = theRow.ParentRow;
                        CellsCollection parentCells = (CellsCollection)parentRow.Cells;
                        startDate = parentCells["DateHourQtrHour"].Value.ToString();
                        GetShortDateRangeForDate(parentRow, ref startDate, ref endDate, ref iCount);
                    }
                }
                else if (startDate.StartsWith("J") || startDate.StartsWith("F") || startDate.StartsWith("M") ||
                    startDate.StartsWith("A") || startDate.StartsWith("S") || startDate.StartsWith("O") ||
                    startDate.StartsWith("N") || startDate.StartsWith("D"))
                {
                    // "October 2008" - for instance, range covers the whole month
                    System.DateTime move = System.DateTime.Parse(startDate);
                    startDate = move.ToShortDateString();
                    System.Globalization.Calendar calendarInfo = System.Globalization.CultureInfo.InvariantCulture.Calendar;
                    // The month's day count minus one is added to the first day, so a 30-day month
                    // ends on day 30.
                    Int32 iDaysInMonth = calendarInfo.GetDaysInMonth(move.Year, move.Month);
                    move = calendarInfo.AddDays(System.DateTime.Parse(startDate), iDaysInMonth - 1);
                    endDate = move.ToShortDateString();
                }
                else if (IsDate(startDate))
                {
                    endDate = startDate;
                }
                else
                {
                    startDate = System.DateTime.Now.ToShortDateString();
                    endDate = System.DateTime.Now.ToShortDateString();
                }
            }
            catch (Exception theException)
            {
                // Failures such as an unparsable date are swallowed, and the ref values keep
                // whatever was last assigned before the failure.
                String message = theException.Message;
            }
        }

        /// <summary>
        /// True when the value's text parses as a date in the current culture, false on a
        /// FormatException.
        /// </summary>
        public bool IsDate(object inValue)
        {
            try
            {
                System.DateTime result;
                result = System.DateTime.Parse(inValue.ToString());
                return true;
            }
            catch (FormatException e)
            {
                return false;
            }
        }

        /// <summary>
        /// Invokes the host-supplied handler directly with this view, so the handler must be
        /// assigned before the call; ultraToolbarsManager_ToolClick checks for null first.
        /// </summary>
        public void RaiseSetupPrintFromOTClient()
        {
            this.SetUpForPrintFromOTClient(this);
        }

        public void RaiseSetupPrintFromOTClientForChart(ReportView rv)
        {
            this.SetUpForPrintFromOTClient(this);
        }

        public void RaiseSetupExportFromOTClient()
        {
            this.SetUpForExportFromOTClient(this);
        }

        /// <summary>
        /// Dispatches tools by key. Chart shows chart_button_msg when the last cell right-click set
        /// one, and otherwise builds a chart. Print and export use local dialogs unless a host
        /// handler is set. Open loads an .otr file, and lifeOfCall shows the life of call view from
        /// the fields set on right-click.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                if (e.Tool.Key == "chart")
                {
                    // An empty message means PrepareForChart found a usable range on the last
                    // right-click.
                    if (chart_button_msg != "")
                    {
                        MessageBox.Show(chart_button_msg, "Chart Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ChartTemplate temp = new ChartTemplate(); // default to whatever they select on the generated chart
                        CreateChartFromAdHoc(ref temp, false);
                    }

                }
                else if (e.Tool.Key == "print")
                {
                    // A null handler means no host takes over printing, so this view prints the
                    // grid itself to the printer chosen in the dialog.
                    if (SetUpForPrintFromOTClient == null)
                    {
                        if (rv_printDialog.ShowDialog() == DialogResult.OK)
                        {
                            PrinterName = rv_printDialog.PrinterSettings.PrinterName;
                            ReportGrid.Print();
                        }
                    }
                    else
                    {
                        RaiseSetupPrintFromOTClient();
                    }

                }
                else if (e.Tool.Key == "export")
                {
                    if (SetUpForExportFromOTClient == null)
                    {
                        // The suggested file name is the object name without colons, then the
                        // report format, then the run date and time with colons and slashes
                        // removed and spaces turned into underscores, joined by underscores.
                        String pieceToRemove = report_header_object.RunDateTime.Replace(":", "");
                        pieceToRemove = pieceToRemove.Replace("/", "");

                        // let them save it under any name, but suggest a name for them to use
                        String currentObname = report_header_object.ObjectName.Replace(":", "");
                        rv_ExportDialog.FileName = currentObname + "_" + report_header_object.ReportFormatDesc + "_" + pieceToRemove.Replace(" ", "_");
                        if (rv_ExportDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The helper exports a one-item list holding only this view.
                            ExportHelper exportHelper = new ExportHelper(this.report_open_mode);
                            BindingList<ReportView> views = new BindingList<ReportView>();
                            views.Add(this);
                            exportHelper.ExportReportViews = views;
                            exportHelper.ExportFileName = rv_ExportDialog.FileName;
                            // A wait cursor and suspended layout are held during the export;
                            // whether ExportToFile returns true or false, the result is reported
                            // and both are restored.
                            System.Windows.Forms.Cursor currentCursor = this.Cursor;
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            this.SuspendLayout();
                            bool success = exportHelper.ExportToFile();
                            if (success)
                            {
                                System.Windows.Forms.MessageBox.Show("Export successfully completed.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Export completed with errors.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            this.ResumeLayout(false);
                            this.Cursor = currentCursor;
                        }
                    }
                    else
                    {
                        RaiseSetupExportFromOTClient();
                    }
                }
                else if (e.Tool.Key == "open")
                {
                    if (rv_openDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Only names ending in ".otr" or ".OTR" are opened; any other choice is
                        // ignored without a message.
                        if (rv_openDlg.FileName.EndsWith(".otr") || rv_openDlg.FileName.EndsWith(".OTR"))
                        {
                            this.OpenNewReportViewFromContextMenu(rv_openDlg.FileName);
                        }
                    }
                }
                else if (e.Tool.Key == "lifeOfCall")
                {
                    ShowLifeOfCallForReportView(this);
                }
            }
            catch (Exception theException)
            {
                GenerateMessage("ultraToolbarsManager_ToolClick", theException);
            }
        }
    }
}
