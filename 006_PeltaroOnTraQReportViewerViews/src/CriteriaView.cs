/*
 * Implements a Windows Forms user control that edits a report's criteria: date selection, time
 * periods, report detail, and the left and right checked lists, which hold column and data groups,
 * activities and categories, or call types. The settings live in m_criteria_object, which is
 * filled from saved XML, from defaults or from the controls, and SetControlsFromCriteriaObject
 * pushes it back onto the controls. ApplySettingsToGridFromCriteriaObj and
 * LoadCriteriaObjSettingsFromGrid move column layout between the object and the controller's
 * report grid. Report type picks the branch in most methods. Saving serializes the object and each
 * chart template into one XML string and sends it to the data service as a new template or as an
 * update. Down and up mouse and key handlers on both lists record the first rows' check states and
 * then reconcile the All and Clear rows.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic; 
using System.Linq;
using System.Drawing;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraQReportInterface;
using Peltaro.OnTraQReportViewer.DataService;
using ReportViewerDataService.OnTraqReportingWebRef;
using DrameTix;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes;
using Criteria = Peltaro.OnTraQReportInterface.Criteria;
using AcdSystemType = DrameTix.AcdSystemType;
using Infragistics.Win.UltraWinGrid;

namespace Peltaro.OnTraqReportViewer.Views
{
        /// <summary>
        /// The control sits inside a report view and reads everything outside itself through the
        /// controller: report data, the report grid, the saved XML, the web service URL and the
        /// chart views. It keeps private copies of the template header fields and copies them into
        /// each new Criteria object it builds.
        /// </summary>
        public class CriteriaView : System.Windows.Forms.UserControl
        {
                /// <summary>
                /// The owning report view. It supplies GetReportData, ReportGrid, CriteriaXml,
                /// ReportRunXPathDoc and AllChartViews, and it receives the header values written
                /// back after a successful save.
                /// </summary>
                protected ReportView	controller;

                /// <summary>
                /// The template header fields below are set by the owner through write-only
                /// properties. CreateCriteriaObjectFromDefaults and
                /// CreateCriteriaObjectFromControls copy them into each new object, and
                /// AddNewTemplate overwrites them once an add succeeds.
                /// </summary>
                private int		report_format_id;
                public int ReportFormatId
                { set { report_format_id = value; } }

                private string report_format_desc;
                public string ReportFormatDesc
                { set { report_format_desc = value; } }

                private int user_id;
                public int UserId
                { set { user_id = value; } }

                private int parent_report_format_id;
                public int ParentReportFormatId
                { set { parent_report_format_id = value; } }

                /// <summary>
                /// Sharing level of the template. SetControlsFromCriteriaObject selects the You
                /// button only for "P". The save handler calls ToUpper on it, so it needs a value
                /// before Save is clicked. A save writes "P" or "S" from the radio buttons.
                /// </summary>
                private string access_level;
                public string AccessLevel
                { set { access_level = value; } }

                /// <summary>
                /// Report type as the int value of RptViewerTypes.CriteriaTypes.ReportType. Some
                /// methods test this field and others test m_criteria_object.ReportType, and the
                /// two CreateCriteriaObject methods copy this field into the object.
                /// </summary>
                private int report_type;
                public int ReportType
                { set { report_type = value; } }

                /// <summary>
                /// The save handler compares this with "1". A default template is refused for
                /// in-place update and can only be saved under a new name.
                /// </summary>
                private string is_default;
                public string IsDefault
                { get { return is_default; }
                  set { is_default = value; }
                }

                private string is_folder;
                public string IsFolder
                { get { return is_folder; }
                  set { is_folder = value; }
                }

                /// <summary>
                /// Switch type used when saved criteria are loaded, to filter activities and
                /// categories, and in SetControlsFromCriteriaObject, to pick labels and layout. It
                /// stays HIPATH_4000 until the owner sets it.
                /// </summary>
                private AcdSystemType acd_system = AcdSystemType.HIPATH_4000;
                public AcdSystemType AcdSystem
                {
                    get { return acd_system; }
                    set { acd_system = value; }
                }

                /// <summary>
                /// Exposes the checked rows of the left list. Their type depends on report type:
                /// ColumnGroupItem, ActivityItem, plain name strings after ReloadActivities, or
                /// CiscoCallTypeItem.
                /// </summary>
                public CheckedListBox.CheckedItemCollection ColumnsGroupListCheckedItems
                {
                    get { return columnsGroupList.CheckedItems; }
                }

                /// <summary>
                /// Returns true for every report type except the two performance reports. For those
                /// it is true only when some checked left-list row is a ColumnGroupItem whose Name
                /// equals colGrpName. Cast throws if a checked row has another type, so this relies
                /// on SetControlsFromCriteriaObject having filled the list with ColumnGroupItems.
                /// </summary>
                public bool ColumnGroupInReport(string colGrpName)
                {
                    bool retVal = true;
                    if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                        retVal = this.columnsGroupList.CheckedItems.Cast<Criteria.ColumnGroupItem>().Any(item => item.Name == colGrpName); // the rows hold ColumnGroupItems, not names
                    return retVal;                     
                }

                /// <summary>
                /// Same rule for the right list. For the performance reports the rows are the plain
                /// data group names added by SetControlsFromCriteriaObject, so Contains matches
                /// only exactly equal text, and case counts.
                /// </summary>
                public bool DataGroupInReport(string dataGrpName)
                {
                    bool retVal = true;
                    if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                        retVal = this.dataGroupsList.CheckedItems.Contains(dataGrpName);
                    return retVal;
                }

                /// <summary>
                /// The criteria being edited. The CreateCriteriaObjectFrom methods and both
                /// LoadCriteriaFrom methods replace it with a new instance, so a reference taken
                /// earlier keeps pointing at the old one. Most public methods read it without a
                /// null check, so one of those four must have run first.
                /// </summary>
                private Peltaro.OnTraQReportInterface.Criteria m_criteria_object ;
                public Peltaro.OnTraQReportInterface.Criteria CriteriaObject
                {
                    get
                    {
                        return m_criteria_object;
                    }
                    set
                    {
                        m_criteria_object = value; 
                    } 
                }

                /// <summary>
                /// Log that GenerateMessage writes to. It is also passed to the call-types picker
                /// dialog.
                /// </summary>
                TraceMessageLog m_oMessageLog = new TraceMessageLog("OnTraQReportViewerLog");  // object capable of updating Event log

                /// <summary>
                /// For life-of-call reports, the state of row 0 (the all wrap-up codes row) taken
                /// on mouse or key down. CheckAllWrapUpCodes compares it with the state after the
                /// up event to tell a fresh check of that row from other changes.
                /// </summary>
                bool AllWrapUPCodesChecked = true;     // Used with WrapUp Code report to monitor wrap up code selections  
                /// <summary>
                /// For activity reports, the check state of every category row taken on the down
                /// event. It stays null until the first down event. ReloadActivities compares it
                /// with the rows after the up event to decide whether the activity list must be
                /// rebuilt.
                /// </summary>
                private List<bool> CategoriesChecked; // each entry indicates if category file is checked
                /// <summary>
                /// These four flags hold the states of left-list rows 0 (Clear) and 1 (All) taken
                /// on the down event. The up handlers use them to spot the first time the user
                /// checks either row. The activity pair and the call-type pair are kept apart
                /// because each handler only acts for its own report types.
                /// </summary>
                private bool AllActivitiesChecked = false;  // next 3 indicate which options for activity report have been chosen
                private bool NoActivitiesChecked = false;
                /// <summary>
                /// Call-type pair: SaveNoOrAllCallTypesChecked sets these flags and
                /// CheckAllCallTypes reads them.
                /// </summary>
                private bool AllCallTypesChecked = false;
                private bool NoCallTypesChecked = false;

		// Constructor
                public CriteriaView(ReportView controller)
		{
                    // The designer controls have to exist before anything below or any other
                    // method touches them. The view then fills its parent, and the controller is
                    // kept for all later data and grid access.
                    InitializeComponent();
                    this.BorderStyle = BorderStyle.FixedSingle;
                    this.Dock = DockStyle.Fill;
                    this.controller = controller;
		}

                /// <summary>
                /// for when user clicks Save As or Save and template was not already created
                /// Called when user saves a new template and previous template and associated
                /// charts are not in database (empty CriteriaXml).
                /// The new Criteria object created is updated with the settings from the controls on
                /// the Criteria View.
                /// Note - Must call LoadCriteriaObjSettingsFromGrid(bool) after calling this routine
                ///        to get the field and summary group column settings into the new object.
                /// </summary>
                public void CreateCriteriaObjectFromDefaults()
                {
                    // A fresh instance is created, so nothing from the previous object carries
                    // over. No group, activity, category or call-type list is assigned here, and
                    // the grid layout still has to be added by LoadCriteriaObjSettingsFromGrid.
                    this.m_criteria_object = new Peltaro.OnTraQReportInterface.Criteria();

                    m_criteria_object.ReportType = report_type;
                    m_criteria_object.ReportFormatId = report_format_id;
                    m_criteria_object.ReportFormatDesc = report_format_desc;
                    m_criteria_object.UserId = user_id;
                    m_criteria_object.ParentReportFormatId = parent_report_format_id;
                    m_criteria_object.AccessLevel = access_level;                    
                    m_criteria_object.IsDefault = is_default;
                    m_criteria_object.IsFolder = is_folder;

                    // The default date choice is "last 1 day". NLastUnit uses the nUnits order
                    // Day(s), Week(s), Month(s), so 0 is days.
                    m_criteria_object.DateSelectionType = (int)DateSelectionType.LastN;
                    m_criteria_object.NLastDaysWeeksMonths = 1;
                    m_criteria_object.NLastUnit = 0; // day
                    // Dates and times default to now, written as short strings in the current
                    // culture. SetControlsFromCriteriaObject parses them back with
                    // Convert.ToDateTime, which also uses the current culture.
                    m_criteria_object.DateRangeStartDate = System.DateTime.Now.ToShortDateString();
                    m_criteria_object.DateRangeEndDate = System.DateTime.Now.ToShortDateString();
                    m_criteria_object.CurrentUnitType = 0; // day
                    m_criteria_object.TimePerDaysPrimaryNonAll = 0; // all
                    m_criteria_object.TimePerHours = true;
                    m_criteria_object.TimePerHoursPrimaryNonAll = 0; // all
                    m_criteria_object.TimePerStartEnd = false;
                    m_criteria_object.TimePerHoursStartTime = System.DateTime.Now.ToShortTimeString();
                    m_criteria_object.TimePerHoursEndTime = System.DateTime.Now.ToShortTimeString();

                    // For the call-types report the quarter-hour and hour flags keep whatever the
                    // new object starts with. Every other report turns them on.
                    if (report_type != (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport)
                    {
                        m_criteria_object.ReptDetailQtrHour = true;
                        m_criteria_object.ReptDetailHour = true;
                    }
                    m_criteria_object.ReptDetailDayTotal = true;
                    m_criteria_object.ReptDetailWeekOrMoTotal = false;
                    m_criteria_object.ReptDetlWeekOrMonth = 0; // week
                    m_criteria_object.ReptDetailHideDetail = false;
                    m_criteria_object.ReptDetlOrganizLevel = 0;
                    m_criteria_object.ReptDetlTimeInStateFormat = 0; // hours:mins:secs
                }

		// Copy control settings to Criteria object
                public void CreateCriteriaObjectFromControls(bool bOnlyCheckedAndTotColGrps, int iOverrideColGrpID)
                {
                    // Builds a new object instead of editing the current one, so anything not
                    // copied from the controls here, such as GroupColumnSettingsList, is gone
                    // until LoadCriteriaObjSettingsFromGrid runs. bOnlyCheckedAndTotColGrps and
                    // iOverrideColGrpID only change how the performance reports' column-group list
                    // is built.
                    m_criteria_object = new Peltaro.OnTraQReportInterface.Criteria();

                    m_criteria_object.ReportType = report_type;
                    m_criteria_object.ReportFormatId = report_format_id;
                    m_criteria_object.ReportFormatDesc = report_format_desc;
                    m_criteria_object.UserId = user_id;
                    m_criteria_object.ParentReportFormatId = parent_report_format_id;
                    m_criteria_object.AccessLevel = access_level;
                    m_criteria_object.IsDefault = is_default;
                    m_criteria_object.IsFolder = is_folder;

		    #region Date Selections
		    // One date radio is expected to be checked, and the final else treats anything not
		    // matched above as a date range. Each branch also resets the combos it does not use on
		    // the form (nUnits to Week, currentCombo to Day), so the view shows what is stored.
		    if (lastN.Checked)
		    {
                        m_criteria_object.DateSelectionType = (int)DateSelectionType.LastN;
                        // A count that int.Parse rejects is stored as 1, so "abc" stores 1 while
                        // "3" stores 3. The TextChanged handler normally keeps the box numeric
                        // already.
                        if (this.IsInteger(nDaysWeeksMonths.Text))
                            m_criteria_object.NLastDaysWeeksMonths = Convert.ToInt32(nDaysWeeksMonths.Text);
                        else
                            m_criteria_object.NLastDaysWeeksMonths = 1;
                        // Stored as the combo index: 0 is Day(s), 1 is Week(s) and 2 is Month(s).
                        m_criteria_object.NLastUnit = nUnits.SelectedIndex;
                        currentCombo.SelectedIndex = 0; // day
                        m_criteria_object.DateRangeStartDate = this.startDate.Value.ToShortDateString();
                        m_criteria_object.DateRangeEndDate = this.enddate.Value.ToShortDateString();
		    }
		    else if (allAvailable.Checked)
		    {
                        // For All Available the count is stored as 0. Both date pickers are still
                        // saved, so switching to a date range later restores them.
                        m_criteria_object.DateSelectionType = (int)DateSelectionType.AllAvailable;
                        m_criteria_object.NLastDaysWeeksMonths = 0;
                        nUnits.SelectedIndex = 1; // week
                        currentCombo.SelectedIndex = 0; // day
                        m_criteria_object.DateRangeStartDate = this.startDate.Value.ToShortDateString();
                        m_criteria_object.DateRangeEndDate = this.enddate.Value.ToShortDateString();
		    }
		    else if (currentDateSel.Checked)
		    {
                        m_criteria_object.DateSelectionType = (int)DateSelectionType.Current;
                        // Stored as the combo index: 0 Day, 1 Week, 2 Month, 3 Year.
                        m_criteria_object.CurrentUnitType = currentCombo.SelectedIndex;
                        m_criteria_object.NLastDaysWeeksMonths = 0;
                        nUnits.SelectedIndex = 1; // week
                        m_criteria_object.DateRangeStartDate = this.startDate.Value.ToShortDateString();
                        m_criteria_object.DateRangeEndDate = this.enddate.Value.ToShortDateString();
		    }
		    else // dateRange checked
		    {
		        m_criteria_object.DateSelectionType = (int)DateSelectionType.DateRange;
		        m_criteria_object.DateRangeStartDate = this.startDate.Value.ToShortDateString();
		        m_criteria_object.DateRangeEndDate = this.enddate.Value.ToShortDateString();
                        m_criteria_object.NLastDaysWeeksMonths = 0;
                        nUnits.SelectedIndex = 1; // week
                        currentCombo.SelectedIndex = 0; // day
		    }
		    #endregion
		    #region Time Selections

		    // Both primary combos store an index into All, Primary, Non-Primary, so 0 means All.
		    m_criteria_object.TimePerDaysPrimaryNonAll = daysPrimaryNon.SelectedIndex;
		    m_criteria_object.TimePerHours = hoursRadio.Checked;
		    m_criteria_object.TimePerHoursPrimaryNonAll = hoursCombo.SelectedIndex;
		    m_criteria_object.TimePerStartEnd = timerange.Checked;

		    // Format time.
		    // ToLongTimeString gives the time, with any designator, in the current culture. For
		    // example 2:30 PM is stored as "2:30:00 PM" in a culture that uses that format.
		    m_criteria_object.TimePerHoursStartTime = starttime.Value.ToLongTimeString();
		    // The defaults use the short time format, but values from the controls use the long
		    // format and keep the seconds. Convert.ToDateTime reads either format on load.
		    m_criteria_object.TimePerHoursEndTime = endtime.Value.ToLongTimeString();

		    #endregion
		    #region Report Detail

		    m_criteria_object.ReptDetailQtrHour = this.showQtrHour.Checked;
		    m_criteria_object.ReptDetailHour = this.showHour.Checked;
		    m_criteria_object.ReptDetailDayTotal = this.showDayTotal.Checked;
		    m_criteria_object.ReptDetailWeekOrMoTotal = this.showWeekMonthTotal.Checked;
		    // Index 0 means Week Totals and 1 means Month Totals.
		    m_criteria_object.ReptDetlWeekOrMonth = this.weekMonthCombo.SelectedIndex;
                    m_criteria_object.ReptDetailHideDetail = hideDetails.Checked;

		    // Index into Hours: Mins: Secs, Hours No Decimals, Hours One Decimal and Hours Two
		    // Decimals.
		    m_criteria_object.ReptDetlTimeInStateFormat = this.cboFormatTimeInState.SelectedIndex;
		    // Combo index 0 is Max and is stored as 6, and indexes 1 to 6 store their own number.
		    // Max and 6 therefore both store 6, and SetControlsFromCriteriaObject always shows a
		    // stored 6 as Max.
		    if (numberOfLevels.SelectedIndex == 0)
		        m_criteria_object.ReptDetlOrganizLevel = 6;
		    else
		        m_criteria_object.ReptDetlOrganizLevel = numberOfLevels.SelectedIndex;

		    #endregion
		    #region Column and Data Groups

                    // Performance reports: each left-list row becomes a ColumnGroupItem named by
                    // the row's text. Its ID is looked up by that name in the report data and is 0
                    // when no group matches.
                    if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                    {

                        if (this.columnsGroupList.Items.Count > 0)
                        {
                            CheckedListBox.ObjectCollection columnGroups = this.columnsGroupList.Items;
                            m_criteria_object.ColumnGroupList = new List<Criteria.ColumnGroupItem>();
			    // Rules for which rows are kept. A checked row is always kept. An unchecked row is
			    // kept only when iOverrideColGrpID is above 0 and matches its ID (it is then
			    // stored as checked), or, with no override, when the flag is false or the row is
			    // Total. Example: rows A (checked), B and Total, with the flag true and no
			    // override, keep A checked and Total unchecked and drop B.
			    foreach (object colGrpListItem in columnGroups )
			    {
			       // create the criteria object
                               Criteria.ColumnGroupItem cGrpItem = new Criteria.ColumnGroupItem();
			       cGrpItem.Name = colGrpListItem.ToString();
			       // The lookup uses the row's ToString text, so that text must equal the column
			       // group name in the report data.
			       cGrpItem.ID = this.GetColumnGroupIdByNameInPerfData(cGrpItem.Name);
			       // set the check value  for each item to be saved - for GenPerf only checked items
                               if (this.columnsGroupList.GetItemCheckState(columnsGroupList.Items.IndexOf(colGrpListItem)) ==
					CheckState.Checked)
                               {
					cGrpItem.Checked = true;
                                    m_criteria_object.ColumnGroupList.Add(cGrpItem);
                               }
			       else
			       {
					// if not GenPerf, overridecolgrp is specified keep only that one item
                                    if (iOverrideColGrpID > 0)
                                    {
                                        // if this grp is the overrid grp id then save it
                                        if (cGrpItem.ID == iOverrideColGrpID)
                                        {
                                            cGrpItem.Checked = true;
                                            m_criteria_object.ColumnGroupList.Add(cGrpItem);
                                        }
                                    }
                                    else
                                        if ((bOnlyCheckedAndTotColGrps && cGrpItem.Name == "Total") || !bOnlyCheckedAndTotColGrps)
                                        {
                                            cGrpItem.Checked = false;
                                            m_criteria_object.ColumnGroupList.Add(cGrpItem);
                                        }
			       }
                            }
                        }
                        // Every data group row is kept, checked or not, and is identified only by
                        // its display name.
                        if (this.dataGroupsList.Items.Count > 0)
                        {
                            CheckedListBox.ObjectCollection dataGroups = this.dataGroupsList.Items;
                            m_criteria_object.DataGroupList = new List<Criteria.DataGroupItem>();
			    foreach (object dataGrpListItem in dataGroups)
			    {
			       // create the criteria object
                               Criteria.DataGroupItem dGrpItem = new Criteria.DataGroupItem();
			       dGrpItem.Name = dataGrpListItem.ToString();
			       // set the check value  for each item to be saved
                               if (this.dataGroupsList.GetItemCheckState(dataGroupsList.Items.IndexOf(dataGrpListItem)) ==
					CheckState.Checked)
                                {
					dGrpItem.Checked = true;
                               }
			       else
				{
					dGrpItem.Checked = false;
				}
			       m_criteria_object.DataGroupList.Add(dGrpItem);
			    }
                        }
                    }
                    else if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport)
                    {
                        // Call-types report: SetAllAndNoneCallTypesOptions puts the Clear and All
                        // rows at the front of the new object's call-type list.
                        // SaveCallTypesSelections then updates or appends each displayed call type
                        // with ID above 0 from its check box. The return skips the activity
                        // branch.
                        this.SetAllAndNoneCallTypesOptions();
                        this.SaveCallTypesSelections();
                        return;
                    }
                    else if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                             m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                             m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                             m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                    {  // Activity reports
                        // Option rows are added to the new object's list only when it is non-null.
                        // A non-empty left list then replaces ActivityItemList, so the option rows
                        // added here survive only when the left list is empty.
                        this.SetAllAndNoneActivityOptions();
                        if (this.columnsGroupList.Items.Count > 0)
                        {
                            CheckedListBox.ObjectCollection columnGroups = this.columnsGroupList.Items;
                            m_criteria_object.ActivityItemList = new List<Criteria.ActivityItem>();
			    foreach (object actListItem in columnGroups)
			    {
			       // create the criteria object
                                BaseReportLayout.ActivityDesc reportData = GetActivityDescByNameInReportData(actListItem.ToString());
                                if (reportData != null) // (refvector is null if controls do not have reportform loaded)
                                {
                                    Criteria.ActivityItem actItem = new Criteria.ActivityItem();
                                    actItem.Name = reportData.Name;  // Name is good to keep even though it can't be depended on for Custom ones
                                    actItem.Activity = reportData.Activity;
                                    actItem.Category = reportData.Category;
                                    actItem.Custom = reportData.Custom;
                                    // The row's check state is read through its index, which
                                    // IndexOf gets from the row object.
                                    actItem.Checked = this.columnsGroupList.GetItemCheckState(columnsGroupList.Items.IndexOf(actListItem)) == CheckState.Checked;
				    m_criteria_object.ActivityItemList.Add(actItem);
				}
			    }
                        }
                        if (this.dataGroupsList.Items.Count > 0)
                        {
                            CheckedListBox.ObjectCollection dataGroups = this.dataGroupsList.Items;
                            m_criteria_object.CategoryItemList = new List<Criteria.CategoryItem>();
			    foreach (object dataGrpListItem in dataGroups)
			    {
			       // create the criteria object
                                BaseReportLayout.CategoryDesc reportData = GetCategoryDescByNameInReportData(dataGrpListItem.ToString());
                                if (reportData != null)
                                {
                                    Criteria.CategoryItem catItem = new Criteria.CategoryItem();
                                    catItem.Name = reportData.Name;
                                    catItem.Category = reportData.Category;
				    catItem.Checked = this.dataGroupsList.GetItemCheckState(dataGroupsList.Items.IndexOf(dataGrpListItem)) == CheckState.Checked;
				    m_criteria_object.CategoryItemList.Add(catItem);
				}
			    }
                        }
                    }
                    #endregion            
                 }

                /// <summary>
                /// Finds reference vector element in perf data that coincides with passed string 
                /// then return the group id for that element.
                /// </summary>
                /// <param name="grpName">String used in comparison.</param>
                /// <returns>
                /// Group id corresponding to the string passed in.
                /// </returns>
                private int GetColumnGroupIdByNameInPerfData(string grpName)
                {
                    // Returns 0 when the controller has no report data or no column group has
                    // exactly this name. If names repeat, the first match wins. A result of 0
                    // never equals a positive override ID in CreateCriteriaObjectFromControls.
                    int retId = 0;
                    BaseReportLayout reportData = controller.GetReportData();
                    if (reportData != null)
                    {
                        foreach (BaseReportLayout.ColumnGroupDesc colgrp in reportData.ColumnGroupList)
                        {
                            if (colgrp.ColumnGroupName == grpName)
                            {
                                retId = colgrp.ColumnGroupId;
                                break;
                            }
                        }
                    }
                    return retId;
                }
                /// <summary>
                /// Returns the first ActivityDesc whose Name equals actName exactly, or null when
                /// there is no match or no report data. Callers treat null as a row to skip.
                /// </summary>
                private BaseReportLayout.ActivityDesc GetActivityDescByNameInReportData(string actName)
                {
                    BaseReportLayout.ActivityDesc retVal = null;
                    BaseReportLayout reportData = controller.GetReportData();
                    if (reportData != null)
                    {
                        foreach (BaseReportLayout.ActivityDesc atcDesc in reportData.ActivityDescList)
                        {
                            if (atcDesc.Name == actName)
                            {
                                retVal = atcDesc;
                                break;
                            }
                        }
                    }
                    return retVal;
                }
                /// <summary>
                /// Same first-match search over CategoryDescList. Null means the row text names no
                /// category in the current report data.
                /// </summary>
                private BaseReportLayout.CategoryDesc GetCategoryDescByNameInReportData(string catName)
                {
                    BaseReportLayout.CategoryDesc retVal = null;
                    BaseReportLayout reportData = controller.GetReportData();
                    if (reportData != null)
                    {
                        foreach (BaseReportLayout.CategoryDesc catDesc in reportData.CategoryDescList)
                        {
                            if (catDesc.Name == catName)
                            {
                                retVal = catDesc;
                                break;
                            }
                        }
                    }
                    return retVal;
                }

                /// <summary>
                /// Same first-match search over CiscoCallTypeList, returning null when nothing
                /// matches.
                /// </summary>
                private BaseReportLayout.CiscoCallTypeDesc GetCallTypeByNameInReportData(string call_type_name)
                {
                    BaseReportLayout.CiscoCallTypeDesc callTypeDesc = null;
                    BaseReportLayout reportData = controller.GetReportData();
                    if (reportData != null)
                    {
                        foreach (BaseReportLayout.CiscoCallTypeDesc calltDesc in reportData.CiscoCallTypeList)
                        {
                            if (calltDesc.Name == call_type_name)
                            {
                                callTypeDesc = calltDesc;
                                break;
                            }
                        }
                    }
                    return callTypeDesc;
                }

                /// <summary>
                /// Puts criteria view settings into the criteria object being used by the reporl viewer.
                /// Assumes all groups set to Visible as load default. 
                /// </summary> 
                public void LoadCriteriaObjSettingsFromGrid(bool bOnlyCheckedAndTotColGrps)
                {
                    // iLastBand starts at -1 and is passed by ref to OkToAddGrpColSetting, which
                    // sets it to the matched group's ColumnGroupId. When the flag is false that
                    // call is short-circuited away, so every saved group gets ID -1. A group that
                    // matches nothing keeps the ID from the previous match. m_criteria_object must
                    // already exist, because its GroupColumnSettingsList is replaced.
                    int iLastBand = -1;
                    Infragistics.Win.UltraWinGrid.UltraGridGroup grp;

                    m_criteria_object.GroupColumnSettingsList = new List<Criteria.Group>();
                    // Walks every band and every group of the controller's grid. Each kept group
                    // records its key, band index and columns in the order the group lists them.
                    for (int i = 0; i < this.controller.ReportGrid.DisplayLayout.Bands.Count; i++)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridGroup ugrp in
                            this.controller.ReportGrid.DisplayLayout.Bands[i].Groups)
                        {
                            if ((bOnlyCheckedAndTotColGrps && OkToAddGrpColSetting(ugrp.Key, ref iLastBand)) ||
                                 !bOnlyCheckedAndTotColGrps)
                            {
                                grp = ugrp;

                                // create the criteria object
                                Criteria.Group grpSettingsItem = new Criteria.Group();
                                grpSettingsItem.ID = iLastBand;
                                grpSettingsItem.Name = grp.Key;
                                grpSettingsItem.Band = i;

                                // create the column list and add the columns to it
                                List<Criteria.Group.Column> grpColumnsList = new List<Criteria.Group.Column>();
                                // PosInGrp is the zero-based order within grp.Columns, so the
                                // third column gets 2. ApplySettingsToGridFromCriteriaObj compares
                                // it with the grid's current order to decide on swaps.
                                int posInGrp = 0;
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in grp.Columns)
                                {
                                    Criteria.Group.Column colSetting = new Criteria.Group.Column();
                                    colSetting.Name = column.Key;
                                    colSetting.Hidden = column.Hidden;
                                    colSetting.Width = column.Width;
                                    colSetting.PosInGrp = posInGrp;
                                    grpColumnsList.Add(colSetting);
                                    posInGrp++;
                                }
                                grpSettingsItem.Columns = grpColumnsList;
                                m_criteria_object.GroupColumnSettingsList.Add(grpSettingsItem);
                            }
                        }
                    }
                }

                /// <summary>
                /// Only add settings for column groups checked for Centrex and Generic perf columns
                /// </summary>
                /// <param name="ugrpKey">Column group key string from grid</param>
                /// <param name="group_id">returned id of selected group </param>
                /// <returns></returns>
                private bool OkToAddGrpColSetting(string ugrpKey, ref int group_id)
                {
                    // For any non-performance report this returns true and leaves group_id alone.
                    // For performance reports the grid key is matched against every column group
                    // name combined with every data group suffix. A match gives the bare name and
                    // sets group_id.
                    bool retVal = false;

                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                    {
                        BaseReportLayout reportData = controller.GetReportData();
                        string grpName = String.Empty;
                        string grpNameNoSuffix = String.Empty;
                        if (reportData != null)
                        {
                            foreach (BaseReportLayout.ColumnGroupDesc colgrp in reportData.ColumnGroupList)
                            {
                                foreach (BaseReportLayout.DataGroupItem datagrp in reportData.DataGroupItemList)
                                {
                                    // Example: column group Sales with suffix X gives the key
                                    // SalesX, so a grid group keyed SalesX yields Sales. The break
                                    // leaves only the inner loop, so a later column group whose
                                    // name plus suffix also equals the key overwrites the result.
                                    grpName = colgrp.ColumnGroupName + datagrp.GridGroupKeySuffix;
                                    if (grpName == ugrpKey)
                                    {
                                        grpNameNoSuffix = colgrp.ColumnGroupName;
                                        group_id = colgrp.ColumnGroupId;
                                        break;
                                    }
                                    else
                                        grpName = String.Empty;
                                }
                            }
                        }
                        // A group is kept if its bare name appears in the criteria's
                        // ColumnGroupList, checked or not. An entry named Total makes any group
                        // pass. The list is the one built by CreateCriteriaObjectFromControls, so
                        // that method must run before this one.
                        foreach (Criteria.ColumnGroupItem cgiCrit in m_criteria_object.ColumnGroupList)
                        {
                            if (cgiCrit.Name == grpNameNoSuffix || cgiCrit.Name == "Total") // always save Total selection
                            {
                               retVal = true;
                               break;
                            }
                        }
                    }
                    else    // must be Activity or Wrap-up Code report
                    {
       			retVal = true;
                   }
                    return retVal;
                }


                /// <summary>
                /// Deserializes the first /ReportRun/Criteria element of the controller's
                /// report-run document into a new Criteria object. The result of MoveNext is not
                /// tested, so that element has to be present.
                /// </summary>
                public void LoadCriteriaFromXML()
                {
                    XPathNodeIterator nodeIter =
                       controller.ReportRunXPathDoc.CreateNavigator().Select("/ReportRun/Criteria");
                    nodeIter.MoveNext();

                    // The wrapper turns that element into an XmlReader over its own subtree, and
                    // XmlSerializer reads it as the root.
                    SerializableXPathNavigator xNav = new SerializableXPathNavigator(nodeIter.Current);
                    XmlReader reader = xNav.ReadSubtree();
#region XmlSerializer
                    XmlSerializerFactory serFactory = new XmlSerializerFactory();

                    // The nested item types are passed as extra types for the serializer. The same
                    // list is used when CreateCriteriaXMLForReportTemplate writes the XML.
                    XmlSerializer xmlSer = serFactory.CreateSerializer(typeof(Criteria),
                      new Type[] { typeof(Criteria.ColumnGroupItem), 
                                   typeof(Criteria.DataGroupItem), 
                                   typeof(Criteria.CategoryItem), 
                                   typeof(Criteria.ActivityItem), 
                                   typeof(Criteria.Group), 
                                   typeof(Criteria.Group.Column) });

                    m_criteria_object = (Criteria)xmlSer.Deserialize(reader);
#endregion

                    // Unlike LoadCriteriaFromCriteriaXml, this does no activity, category or
                    // call-type clean-up. It only adds grid columns missing from the saved
                    // settings.
                    AddNewColumnsAsNeeded();
                }

                public void LoadCriteriaFromCriteriaXml()
                {
                    // Parses the controller's saved CriteriaXml. Its root is
                    // CriteriaAndChartTemplates, as written by CreateCriteriaXMLForReportTemplate,
                    // and the first Criteria child is deserialized.
                    StringReader strReader = new StringReader(controller.CriteriaXml);
                    XPathDocument doc = new XPathDocument(XmlReader.Create(strReader));

                    XPathNodeIterator nodeIter =
                       doc.CreateNavigator().Select("/CriteriaAndChartTemplates/Criteria");
                    nodeIter.MoveNext();

                    SerializableXPathNavigator xNav = new SerializableXPathNavigator(nodeIter.Current);
                    XmlReader reader = xNav.ReadSubtree();
#region XmlSerializer
                    XmlSerializerFactory serFactory = new XmlSerializerFactory();

                    XmlSerializer xmlSer = serFactory.CreateSerializer(typeof(Criteria),
                      new Type[] { typeof(Criteria.ColumnGroupItem), typeof(Criteria.DataGroupItem), typeof(Criteria.CategoryItem), typeof(Criteria.ActivityItem),
                              typeof(Criteria.Group), typeof(Criteria.Group.Column) });

                    m_criteria_object = (Criteria)xmlSer.Deserialize(reader);
#endregion

                    // Activity reports: the option rows are put in place first, then saved
                    // categories and activities are filtered against the current switch and report
                    // data. Each filtered list replaces the saved one.
                    if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                        m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport)
                    {
                        SetAllAndNoneActivityOptions();
                        // The as cast leaves reportData null for any other layout type. In that
                        // case names are not regenerated and saved names stay.
                        AgentOrSGActivityData reportData = controller.GetReportData() as AgentOrSGActivityData;

			List<Criteria.CategoryItem> catStrings = new List<Criteria.CategoryItem>();
                        foreach (Criteria.CategoryItem item in m_criteria_object.CategoryItemList)
                        {
                            // For CISCO_UCCX the SECOND_LINE_EVENTS category is dropped. Every
                            // other switch keeps all saved categories.
                            if (acd_system != AcdSystemType.CISCO_UCCX || item.Category != (int)eventCategory.SECOND_LINE_EVENTS) // skip variant category
                                catStrings.Add(item);
                        }
                        m_criteria_object.CategoryItemList = catStrings;
                        List<Criteria.ActivityItem> actStrings = new List<Criteria.ActivityItem>();
                        foreach (Criteria.ActivityItem item in m_criteria_object.ActivityItemList)
                        {
                            eventType atype = (eventType)item.Activity;
                            // Names are rebuilt from the activity code and the custom id, so saved
                            // names need not match current labels.
                            if (reportData != null)
                                  item.Name = reportData.EventTypeToString(atype, item.Custom); // pass in the custom id or zero
                            // A custom activity whose id has no name in the current report data
                            // gets an empty name and is dropped below.
                            if (item.Custom > 0)
                            {    // clear custom values not in data
                                if (reportData != null && String.IsNullOrEmpty(reportData.CustomName(item.Custom)))
                                    item.Name = String.Empty;
                            }
                            // For any switch other than HIPATH_4000, the five listed event types
                            // are blanked and so removed.
                            if (acd_system != AcdSystemType.HIPATH_4000) // could have default settings 
                            {
                                if (atype == eventType.Emergency ||
                                    atype == eventType.Supervisor ||
                                    atype == eventType.NonACDAssist ||
                                    atype == eventType.PersonalCallReceived ||
                                    atype == eventType.PersonalCallMade)
                                    item.Name = String.Empty; // clear out selections for switch types that don't support them
                            }
                            // Only items with a non-empty name are kept. Blanking Name is how the
                            // steps above remove an item.
                            if (!String.IsNullOrEmpty(item.Name)) // name has string for the event type
                                actStrings.Add(item);
                        }
                        m_criteria_object.ActivityItemList = actStrings;
                    }
                    else if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                             m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                    {
                        // Life-of-call reports keep every activity and relabel it from its code,
                        // using the HIPATH_4000 text for that switch and the other text for all
                        // others.
                        SetAllAndNoneActivityOptions(); 
                        foreach (Criteria.ActivityItem item in m_criteria_object.ActivityItemList)
                        {
                            if(acd_system == AcdSystemType.HIPATH_4000)
                                item.Name = ACDTypesUtil.ActivityToStringHiPath4000((CallActivity)item.Activity);
                            else 
                                item.Name = ACDTypesUtil.ActivityToStringCisco((CallActivity)item.Activity);
                        }
                        // CISCO_UCCX and Centrex_WWB get one checked category (all, "(Any Wrap-Up
                        // Code)") when none was saved. Every other switch loses all categories.
                        // CategoryItemList has to be non-null here.
                        if (acd_system == AcdSystemType.CISCO_UCCX || acd_system == AcdSystemType.Centrex_WWB)
                        {
                            if (m_criteria_object.CategoryItemList.Count == 0) // must create one
                            {
                                Criteria.CategoryItem item = new Criteria.CategoryItem(); 
                                item.Category = (int)eventCategory.ALL; // 0
                                item.Checked = true;
                                item.Name = "(Any Wrap-Up Code)"; 
                                m_criteria_object.CategoryItemList.Add(item);
                            }
                        }
                        else
                            m_criteria_object.CategoryItemList.Clear();
                    }
                    else if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport)
                    {
                        // For call types only the option rows are ensured. The saved call types
                        // stay as they are.
                        this.SetAllAndNoneCallTypesOptions();
                    }
                    // Runs for every report type, after the type-specific clean-up above, and
                    // needs both GroupColumnSettingsList and ColumnGroupList to be non-null.
                    AddNewColumnsAsNeeded();
                }

                /// <summary>
                /// Makes row 0 the Clear row (activity NONE) and row 1 the All row
                /// (NOT_MONITORING). A missing row is inserted at its index, and an existing one
                /// gets its standard label. Example: [A, B] becomes [Clear, All, A, B], and [Clear,
                /// A] becomes [Clear, All, A]. A second call leaves an already prepared list
                /// unchanged, which matters because several paths call it.
                /// </summary>
                private void SetAllAndNoneActivityOptions()
                {
                    if (m_criteria_object != null && m_criteria_object.ActivityItemList != null)
                    {
                        if (m_criteria_object.ActivityItemList.Count == 0)
                        {
                            m_criteria_object.ActivityItemList.Add(new Criteria.ActivityItem((int)CallActivity.NONE, "(Clear Activites)"));
                            m_criteria_object.ActivityItemList.Add(new Criteria.ActivityItem((int)CallActivity.NOT_MONITORING, "(All Activities)"));
                        }
                        else
                        {
                            if (m_criteria_object.ActivityItemList[0].Activity != (int)CallActivity.NONE)
                                m_criteria_object.ActivityItemList.Insert(0, new Criteria.ActivityItem((int)CallActivity.NONE, "(Clear Activites)"));
                            else
                                m_criteria_object.ActivityItemList[0].Name = "(Clear Activites)";
                            if (m_criteria_object.ActivityItemList[1].Activity != (int)CallActivity.NOT_MONITORING)
                                m_criteria_object.ActivityItemList.Insert(1, new Criteria.ActivityItem((int)CallActivity.NOT_MONITORING, "(All Activities)"));
                            else
                                m_criteria_object.ActivityItemList[1].Name = "(All Activities)";
                        }
                    }
                }

                /// <summary>
                /// Same rule for call types, using the ClearIt and All IDs. A null list is first
                /// created with a capacity equal to the left list's row count. Repeated calls leave
                /// a prepared list unchanged.
                /// </summary>
                private void SetAllAndNoneCallTypesOptions()
                {
                    if (m_criteria_object != null)
                    {
                        if (m_criteria_object.CiscoCallTypeList == null)
                            m_criteria_object.CiscoCallTypeList = new List<Criteria.CiscoCallTypeItem>(columnsGroupList.Items.Count);

                        if (m_criteria_object.CiscoCallTypeList.Count == 0)
                        {
                            m_criteria_object.CiscoCallTypeList.Add(new Criteria.CiscoCallTypeItem((int)CCTRpt_CCTID.CCTRpt_CCTID_ClearIt, "(Clear Call Types)"));
                            m_criteria_object.CiscoCallTypeList.Add(new Criteria.CiscoCallTypeItem((int)CCTRpt_CCTID.CCTRpt_CCTID_All, "(All Call Types)"));
                        }
                        else
                        {
                            if (m_criteria_object.CiscoCallTypeList[0].ID != (int)CCTRpt_CCTID.CCTRpt_CCTID_ClearIt)
                                m_criteria_object.CiscoCallTypeList.Insert(0, new Criteria.CiscoCallTypeItem((int)CCTRpt_CCTID.CCTRpt_CCTID_ClearIt, "(Clear Call Types)"));
                            else
                                m_criteria_object.CiscoCallTypeList[0].Name = "(Clear Call Types)";
                            if (m_criteria_object.CiscoCallTypeList[1].ID != (int)CCTRpt_CCTID.CCTRpt_CCTID_All)
                                m_criteria_object.CiscoCallTypeList.Insert(1, new Criteria.CiscoCallTypeItem((int)CCTRpt_CCTID.CCTRpt_CCTID_All, "(All Call Types)"));
                            else
                                m_criteria_object.CiscoCallTypeList[1].Name = "(All Call Types)";
                        }
                    }
                }

                /// <summary>
                /// Brings saved column settings up to date with the current report data, doing
                /// nothing when no report data is loaded. For each saved group and each checked
                /// column group whose name plus a data group suffix equals the group's name, every
                /// valid data column that is not yet saved is appended, hidden, at the end.
                /// </summary>
                private void AddNewColumnsAsNeeded()
                {
                    BaseReportLayout reportData = controller.GetReportData();
                    if (reportData != null)
                    {
                        // loop through grp col settings and check for each checked column group items (except total)
                        // that the settings reflect all the col grp items in the rpt instance
                        foreach (Criteria.Group grpColSetting in m_criteria_object.GroupColumnSettingsList)
                        {
                            foreach (Criteria.ColumnGroupItem colGrpCrit in m_criteria_object.ColumnGroupList)
                            {
                                if (colGrpCrit.Checked) // only care about the checked ones
                                {
                                    foreach (BaseReportLayout.DataGroupItem datagrp in reportData.DataGroupItemList)
                                    {
                                        // setting Total with band number
                                        if (colGrpCrit.Name + datagrp.GridGroupKeySuffix == grpColSetting.Name)
                                        {
                                            // The saved column key is a prefix plus the data
                                            // column name. For Total with suffix X the prefix is
                                            // TotX, for All it is empty, and otherwise it is the
                                            // whole grid group name. So column Calls in group
                                            // SalesX is looked up as SalesXCalls.
                                            string colNameSuffix = grpColSetting.Name; // by default band names are correct for Total and PerfDate
                                            if (colGrpCrit.Name == "Total") // strip off Total suffix for Tot bands
                                                colNameSuffix = "Tot" + datagrp.GridGroupKeySuffix;
                                            else if (colGrpCrit.Name == "All") // strip off All suffix for perf bands
                                                colNameSuffix = "";


                                            // find column in the col grp settings for each column in bands data set
                                            // except total datagroup items for Total col grp are skipped
                                            foreach (BaseReportLayout.DataGroupItem.DataGroupColumn dgc in datagrp.DataGroupColItemList)
                                            {
                                                // Only columns that the report data marks valid for
                                                // this column group's ID and for the current switch
                                                // are considered.
                                                if (dgc.IsValidForColumnGroup(colGrpCrit.ID) && dgc.IsValidForAcdSystem)
                                                {
                                                    // test for suffix string found in column key name
                                                    bool findSuffix = false;
                                                    foreach (Criteria.Group.Column col in grpColSetting.Columns)
                                                    {
                                                        if (col.Name == (colNameSuffix + dgc.Name))
                                                        {
                                                            findSuffix = true;
                                                            break;
                                                        }
                                                    }

                                                    // not found, make new entry
                                                    if (!findSuffix)
                                                    {
							Criteria.Group.Column colSetting = new Criteria.Group.Column();
                                                        colSetting.Name = colNameSuffix + dgc.Name;
							colSetting.Hidden = true;
							// The new column goes after the existing ones, so a group holding 5
							// columns gives it position 5. Its width comes from the report data.
							colSetting.PosInGrp = grpColSetting.Columns.Count;
							colSetting.Width = dgc.ItemWidth;
                                                        grpColSetting.Columns.Add(colSetting);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Pushes the object onto the controls, relabels and moves the group boxes for the
                /// report type, and fills both checked lists. Rows are added without clearing the
                /// lists, and boxes move by relative offsets, so it expects freshly created
                /// controls.
                /// </summary>
                public void SetControlsFromCriteriaObject()
                {
                    #region Date Selections

                    // A DateSelectionType outside these four cases leaves the date controls
                    // unchanged.
                    switch (m_criteria_object.DateSelectionType)
                    {
                        case (int)DateSelectionType.AllAvailable:      // all available
                            allAvailable.Checked = true;
                            lastN.Checked = false;
                            nDaysWeeksMonths.Text = "1";
                            nUnits.SelectedIndex = 1; // week
                            currentCombo.SelectedIndex = 0; // day
                            dateRange.Checked = false;
                            startDate.Value = System.DateTime.Now.Date;
                            enddate.Value = System.DateTime.Now.Date;
                            break;

                        case (int)DateSelectionType.Current:      //current
                            currentDateSel.Checked = true;
                            currentCombo.SelectedIndex = m_criteria_object.CurrentUnitType;
                            nDaysWeeksMonths.Text = "1";
                            nUnits.SelectedIndex = 1; // week
                            dateRange.Checked = false;
                            startDate.Value = System.DateTime.Now.Date;
                            enddate.Value = System.DateTime.Now.Date;
                            break;

                        case (int)DateSelectionType.LastN:     //last n
                            lastN.Checked = true;
                            this.nDaysWeeksMonths.Text = m_criteria_object.NLastDaysWeeksMonths.ToString();
                            this.nUnits.SelectedIndex = m_criteria_object.NLastUnit;
                            allAvailable.Checked = false;
                            this.currentCombo.SelectedIndex = 0; // day
                            this.dateRange.Checked = false;
                            startDate.Value = System.DateTime.Now.Date;
                            enddate.Value = System.DateTime.Now.Date;
                            break;

                        case (int)DateSelectionType.DateRange:       //dateRange
                            this.dateRange.Checked = true;
                            // Dates written by ToShortDateString are parsed back with
                            // Convert.ToDateTime, both in the current culture.
                            this.startDate.Value = System.Convert.ToDateTime(m_criteria_object.DateRangeStartDate);
                            this.enddate.Value = System.Convert.ToDateTime(m_criteria_object.DateRangeEndDate);
                            lastN.Checked = false;
                            nDaysWeeksMonths.Text = "1";
                            nUnits.SelectedIndex = 1; // week
                            allAvailable.Checked = false;
                            this.currentCombo.SelectedIndex = 0; // day
                            break;
                    }
                    #endregion

                    #region Time Selections

                    this.daysPrimaryNon.SelectedIndex = m_criteria_object.TimePerDaysPrimaryNonAll;
                    this.hoursRadio.Checked = m_criteria_object.TimePerHours;
                    this.hoursCombo.SelectedIndex = m_criteria_object.TimePerHoursPrimaryNonAll;
                    this.timerange.Checked = m_criteria_object.TimePerStartEnd;
                    // Saved time strings parse to today's date with that time of day, whether they
                    // were written in the short or the long format.
                    this.starttime.Value = System.Convert.ToDateTime(m_criteria_object.TimePerHoursStartTime);
                    this.endtime.Value = System.Convert.ToDateTime(m_criteria_object.TimePerHoursEndTime);

                    #endregion

                    #region Report Detail

                    this.showQtrHour.Checked = m_criteria_object.ReptDetailQtrHour;
                    this.showHour.Checked = m_criteria_object.ReptDetailHour;
                    this.showDayTotal.Checked = m_criteria_object.ReptDetailDayTotal;
                    this.showWeekMonthTotal.Checked = m_criteria_object.ReptDetailWeekOrMoTotal;
                    this.weekMonthCombo.SelectedIndex = m_criteria_object.ReptDetlWeekOrMonth;
                    this.hideDetails.Checked = m_criteria_object.ReptDetailHideDetail;

                    // Reverse of the mapping in CreateCriteriaObjectFromControls: 6 selects Max at
                    // index 0, and any other value is used as the index, so 3 selects "3".
                    if (m_criteria_object.ReptDetlOrganizLevel == 6)
                        this.numberOfLevels.SelectedIndex = 0;
                    else
                        this.numberOfLevels.SelectedIndex = m_criteria_object.ReptDetlOrganizLevel;

                    this.cboFormatTimeInState.SelectedIndex = m_criteria_object.ReptDetlTimeInStateFormat;
                    #endregion

                    #region Column and Data Group Controlss
                    // note the naming here doesn't match the method appliacation to controls.
                    // column groups refers to the items on the left and data groups to the items on the right.
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport)
                    {
                        // The left list's title depends on the report. The agent performance
                        // report lists service groups there.
                        this.columnsGroup.Text = "Service Groups";
                    }
                    else if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                    {
                        this.columnsGroup.Text = "ANI/DNIS";
                        // for cisco hide original settings for service groups report and move up settings 
                        // to make room for the Call Terminating Center group box
                        if (acd_system == AcdSystemType.CISCO_UCCX)
                        {
                            // For CISCO_UCCX the left list is hidden, and the boxes to its right
                            // shift left so the data groups box takes the columns box's place.
                            this.columnsGroup.Visible = false;
                            this.columnsGroupList.Visible = false;

                            // With the designer positions, data groups at X 744 and columns at 452
                            // give 292. Data groups and formatting move to 452, the Display button
                            // moves from 932 to 640, and the save box moves from 926 to 634.
                            int amount = this.dataGroups.Location.X - this.columnsGroup.Location.X;
                            this.dataGroups.Location = new Point(this.dataGroups.Location.X - amount, this.dataGroups.Location.Y);
                            this.groupFormatting.Location = new Point(this.groupFormatting.Location.X - amount, this.groupFormatting.Location.Y);
                            this.submitRptOptionsBtn.Location = new Point(this.submitRptOptionsBtn.Location.X - amount, this.submitRptOptionsBtn.Location.Y);
                            this.criteriaOptionGroupBox.Location = new Point(this.criteriaOptionGroupBox.Location.X - amount, this.criteriaOptionGroupBox.Location.Y);
                        }
                    } 
                    else if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport)
                    {
                        // Activity reports hide the detail box and disable both primary combos.
                        this.columnsGroup.Text = "Activities";
                        this.dataGroups.Text = "Categories";
                        this.detailGroup.Visible = false;
                        this.daysPrimaryNon.Enabled = false;
                        this.hoursCombo.Enabled = false;
                        // move the controls and resize the form so the grids display properly 
                        // adjust all loations down by the disparity in location between details and columns locations before changes were made
                        int amount = this.columnsGroup.Location.X - this.detailGroup.Location.X;
                        // amount is the gap between the columns box and the hidden detail box, so
                        // every box from the columns box rightward moves into the freed space.
                        // With designer positions, 452 minus 325 gives 127: columns to 325, data
                        // groups and formatting to 617, Display to 805, and the save box to 799.
                        this.columnsGroup.Location = new Point(this.columnsGroup.Location.X - amount, this.columnsGroup.Location.Y);
                        this.dataGroups.Location = new Point(this.dataGroups.Location.X - amount, this.dataGroups.Location.Y);
                        this.groupFormatting.Location = new Point(this.groupFormatting.Location.X - amount, this.groupFormatting.Location.Y);
                        this.submitRptOptionsBtn.Location = new Point(this.submitRptOptionsBtn.Location.X - amount, this.submitRptOptionsBtn.Location.Y);
                        this.criteriaOptionGroupBox.Location = new Point(this.criteriaOptionGroupBox.Location.X - amount, this.criteriaOptionGroupBox.Location.Y);
                    }
                    else if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport)
                    {
                        // Life-of-call reports get the same move. Only CISCO_UCCX and Centrex_WWB
                        // show the right list, titled as wrap-up codes.
                        this.columnsGroup.Text = "Activities";
                        if (acd_system == AcdSystemType.CISCO_UCCX ||
                            acd_system == AcdSystemType.Centrex_WWB)
                            this.dataGroups.Text = "Wrap-Up Codes";
                        else
                            this.dataGroups.Visible = false;
                        this.detailGroup.Visible = false;
                        this.daysPrimaryNon.Enabled = false;
                        this.hoursCombo.Enabled = false;
                        // move the controls and resize the form so the grids display properly 
                        // adjust all loations down by the disparity in location between details and columns locations before changes were made
                        int amount = this.columnsGroup.Location.X - this.detailGroup.Location.X;
                        this.columnsGroup.Location = new Point(this.columnsGroup.Location.X - amount, this.columnsGroup.Location.Y);
                        this.dataGroups.Location = new Point(this.dataGroups.Location.X - amount, this.dataGroups.Location.Y);
                        this.groupFormatting.Location = new Point(this.groupFormatting.Location.X - amount, this.groupFormatting.Location.Y);
                        this.submitRptOptionsBtn.Location = new Point(this.submitRptOptionsBtn.Location.X - amount, this.submitRptOptionsBtn.Location.Y);
                        this.criteriaOptionGroupBox.Location = new Point(this.criteriaOptionGroupBox.Location.X - amount, this.criteriaOptionGroupBox.Location.Y);
                    }
                    else if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport)
                    {
                        // New report is not perfomance data so we are sort of reusing the same data structures in the Criteria object.
                        // When set up this way the data returned is similar in perf data but per agent instead of across all agents.

                        this.columnsGroup.Text = "Call Types";
                        // The designer gives the list a height of 139 starting at Y 21. Reducing
                        // it to 109 ends it at 130, above the Select Call Types button at Y 136 in
                        // the same box.
                        this.columnsGroupList.Height -= 30; // should disappear
                        this.btnCallTypesSelect.Visible = true; // view not created until clicked so and no list added

                        // The call-types report has no hide-details box, no organization level and
                        // no data groups.
                        hideDetails.Visible = false;
                        OrgLevelLabel1.Visible = false;
                        OrgLevelLabel2.Visible = false;
                        numberOfLevels.Visible = false;
                        dataGroups.Visible = false;
                    }
                    #endregion

                    #region Column and Data Group Check Lists Value Setting

                   // Performance reports add the saved ColumnGroupItems themselves as rows, so a
                   // row's text is the item's ToString. When the controller has an override group,
                   // items with ID 0 are left out.
                   if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                    {
                        foreach (Criteria.ColumnGroupItem colgrpcont in m_criteria_object.ColumnGroupList)
                        {
                            if(controller.OverrideColGrpID == 0 || colgrpcont.ID != 0)      // only one for GenPerf
                                 this.columnsGroupList.Items.Add(colgrpcont, colgrpcont.Checked);
                         }
                        // Data groups are added as name strings. DataGroupInReport and
                        // UpdateCriteriaObjFromColAndDataGrpCtls match against these strings.
                        foreach (Criteria.DataGroupItem datagrpcont in m_criteria_object.DataGroupList)
                        {
                            this.dataGroupsList.Items.Add(datagrpcont.Name, datagrpcont.Checked);
                        }
                    }
                    else if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport)
                    {
                        // The option rows must sit at indexes 0 and 1 before LoadCallTypesIntoView
                        // runs, because its ID tests treat them apart from real call types.
                        this.SetAllAndNoneCallTypesOptions();
                        this.LoadCallTypesIntoView();
                    }
                    else 
                    {   // assume if those above not true all the others must have activity so not needed here
                        // Every other report type is filled from activities, with Clear and All as
                        // rows 0 and 1. CheckAllActivities and CriteriaSelectionsValid depend on
                        // those positions.
                        SetAllAndNoneActivityOptions();
                        foreach (Criteria.ActivityItem act in m_criteria_object.ActivityItemList)
                        {
                            this.columnsGroupList.Items.Add(act, act.Checked);
                        }

                        // Categories go to the right list only for the four activity and
                        // life-of-call types.
                        if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                            report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                            report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                            report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                        {
                            foreach (Criteria.CategoryItem category in m_criteria_object.CategoryItemList)
                            {
                                this.dataGroupsList.Items.Add(category.Name, category.Checked);
                            }
                        }
                    }

                    #endregion

                    #region Other Controls

                    // Only "P" selects You. Null, "S" or any other value selects Everyone.
                    if (access_level == "P")
                    {
                        this.youRadio.Checked = true;
                        this.everyoneRadio.Checked = false;
                    }
                    else
                    {
                        this.youRadio.Checked = false;
                        this.everyoneRadio.Checked = true;
                    }

                    // The name box starts with the saved description. saveCriteriaBtn_Click treats
                    // any other text as a request for a new template.
                    this.criteriaNameText.Text = m_criteria_object.ReportFormatDesc;
                    #endregion
                }

                /// <summary>
                /// Fills the left list in three groups: the option rows, then the checked call
                /// types, then the unchecked ones. Rows with ID below 0 are checked only when every
                /// call type is checked. Rows with ID 0 are checked only when none is.
                /// </summary>
                private void LoadCallTypesIntoView()
                {
                    // First, see if there are unchecked or checked items 
                    bool addUnchecked = true;
                    // addChecked starts true only for a non-empty list, and addUnchecked starts
                    // true. A checked call type clears addUnchecked, and an unchecked one clears
                    // addChecked. Example: ID 5 checked and ID 7 unchecked clear both, while only
                    // ID 5 checked leaves addChecked true and addUnchecked false.
                    bool addChecked = m_criteria_object.CiscoCallTypeList.Count > 0;
                    foreach (Criteria.CiscoCallTypeItem item in m_criteria_object.CiscoCallTypeList)
                    {
                        if (item.ID > 0)
                        {
                            if (item.Checked)
                                addUnchecked = false;
                            else
                                addChecked = false; 

                            if (!addUnchecked && !addChecked)
                                break;
                        }
                    }

                    // second, add all the All - the call type items will be checked if the bool is set to true
                    foreach (Criteria.CiscoCallTypeItem item in m_criteria_object.CiscoCallTypeList)
                    {
                        // The option rows use the flags computed above, and checked call types
                        // come right after them.
                        if (item.ID < 0)
                            columnsGroupList.Items.Add(item, addChecked);
                        else if (item.ID == 0)
                            columnsGroupList.Items.Add(item, addUnchecked);
                        else if (item.Checked) // checked ones then must be added with checked set to true
                            columnsGroupList.Items.Add(item, item.Checked);
                    }
                    // second pass throug list only show unchecked items
                    foreach (Criteria.CiscoCallTypeItem item in m_criteria_object.CiscoCallTypeList)
                    {
                        // Unchecked call types go last, so the checked ones sit at the top under
                        // the option rows.
                        if (!item.Checked && item.ID > 0) // make sure not to repeat those all ready addded (ID==0) or already checked(ID>0)
                            columnsGroupList.Items.Add(item, item.Checked);
                    }
                }

                /// <summary>
                /// Copies each displayed call type's check box back into the object. Rows with ID
                /// above 0 update the object item with the same ID, or are appended when none has
                /// it. Option rows, and rows that are not CiscoCallTypeItem, are skipped. Rows
                /// added by LoadCallTypesIntoView are the object's own items, so setting
                /// displItem.Checked already changes them.
                /// </summary>
                private void SaveCallTypesSelections()
                {
                    // copy changes from table displayed back to criteria object
                    if (this.columnsGroupList.Items.Count > 0)
                    {
                        for (int row = 0; row < this.columnsGroupList.Items.Count; ++row)
                        {
                            Criteria.CiscoCallTypeItem displItem = this.columnsGroupList.Items[row] as Criteria.CiscoCallTypeItem;
                            if (displItem != null) // skip the Clear and All options
                            {
                               if (displItem.ID > 0)
                                {
                                    // set the check value  for each item to be saved - for GenPerf only checked items
                                    displItem.Checked = this.columnsGroupList.GetItemChecked(row);
                                    bool found = false;
                                    foreach (Criteria.CiscoCallTypeItem criteriaItem in m_criteria_object.CiscoCallTypeList)
                                    {
                                        if (displItem.ID == criteriaItem.ID)
                                        {
                                            criteriaItem.Checked = displItem.Checked;
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (!found) // could be coming from original criteria object
                                        m_criteria_object.CiscoCallTypeList.Add(displItem);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Applies the hidden, width and position settings of the top band columns from
                /// the criteria object to the report grid, then hides the detail bands and the
                /// organization level bands as selected in the criteria object.
                /// </summary>
                public void ApplySettingsToGridFromCriteriaObj()
                {
                    // Needs m_criteria_object with its GroupColumnSettingsList and the
                    // controller's grid bound to the report.
                    int iNdx;
                    controller.GetReportData();

                    int iGridBands = this.controller.ReportGrid.DisplayLayout.Bands.Count;
                    // The outer loop runs once per grid band, but each pass only applies saved
                    // groups recorded for band 0. Hidden and width go to the current band when it
                    // has a column with that key, while the position swap always acts on band 0.
                    for (iNdx = 0; iNdx < iGridBands; ++iNdx)
                    {
                       // Each band's pass is wrapped separately, so a failure in one band does not
                       // stop the others.
                       try
                        {
                            foreach (Peltaro.OnTraQReportInterface.Criteria.Group grp in m_criteria_object.GroupColumnSettingsList)
                            {
                                if (grp.Band == 0 )
                                {
                                    // do for column settings of the top band - add right if it is not present
                                    foreach (Peltaro.OnTraQReportInterface.Criteria.Group.Column col in grp.Columns)
                                    {
                                        // Update the hidden and width properties if the column is in both the criteria and grid
                                        bool col_hidden = col.Hidden;
                                        if (this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Columns.IndexOf(col.Name) >= 0) // band 0 (not indexable by string)
                                        {
                                            this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Columns[col.Name].Hidden = col_hidden;
                                            this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Columns[col.Name].Width = col.Width;
                                        }

                                        // Update the position if the grid and criteria disagree
                                        if (this.controller.ReportGrid.DisplayLayout.Bands[grp.Band].Columns.IndexOf(col.Name) >= 0)
                                        {
                                            // don't need to worry about order for top band
                                            int pos_in_grp_1 = this.GetColPosInGridGrpByBandGroupAndColName(0, grp.Name, col.Name);

                                            // Example: saved A at 0 and B at 1, grid shows B then
                                            // A. For A the grid position is 1, not 0, and the
                                            // saved column at position 1 is B, so A and B are
                                            // swapped and the grid shows A then B. A missing
                                            // partner skips the swap.
                                            if (pos_in_grp_1 != col.PosInGrp) // posiition from criteria now different
                                            {
                                                // switch columns if it is still there 
                                                Peltaro.OnTraQReportInterface.Criteria.Group.Column col_2 = this.GetGroupColByPosition(grp, pos_in_grp_1);
                                                if (col_2 != null && this.controller.ReportGrid.DisplayLayout.Bands[grp.Band].Columns.IndexOf(col_2.Name) >= 0)
                                                    this.controller.ReportGrid.DisplayLayout.Bands[grp.Band].Columns[col.Name].Swap(this.controller.ReportGrid.DisplayLayout.Bands[grp.Band].Columns[col_2.Name]);
                                            }
                                        }
                                    }
                                }
                            }
                       }
                        catch (Exception ex)
                        {
                            // The exception message goes only into a local. The remaining bands
                            // and the hide pass below still run.
                            String errmsg = ex.Message;
                        }
                    }

                    // Second pass: bands whose key contains PerfDate, PerfWeek, PerfMonth or Hour
                    // are shown or hidden by the hide-details flag.
                    for (iNdx = 0; iNdx < iGridBands; ++iNdx)
                    {
                        // addendum for instance when grid does not include call bands
                        if ((this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Key.Contains("PerfDate") ||
                             this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Key.Contains("PerfWeek") ||
                             this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Key.Contains("PerfMonth") ||
                             this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Key.Contains("Hour")))
                        {
                            this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Hidden = m_criteria_object.ReptDetailHideDetail;
                        }

                        if (m_criteria_object.ReptDetlOrganizLevel > 0)
                        {
                            // When a level above 0 is stored, bands whose key contains LEVEL plus
                            // that number are hidden. So level 3 hides keys containing LEVEL3, and
                            // Max, stored as 6, hides LEVEL6.
                            if (this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Key.Contains("LEVEL" + m_criteria_object.ReptDetlOrganizLevel.ToString()))
                            {
                                this.controller.ReportGrid.DisplayLayout.Bands[iNdx].Hidden = true;
                            }
                        }
                    }

                    this.controller.ReportGrid.Refresh();
                }

                /// <summary>
                /// Returns the first saved column in the group with exactly this name, or null.
                /// </summary>
                private Peltaro.OnTraQReportInterface.Criteria.Group.Column GetGroupColumnByName(
                         Peltaro.OnTraQReportInterface.Criteria.Group crit_grp, string ColumnName)
                {
                    Peltaro.OnTraQReportInterface.Criteria.Group.Column retVal = null;
                    foreach (Peltaro.OnTraQReportInterface.Criteria.Group.Column it in crit_grp.Columns)
                    {
                        if (it.Name == ColumnName)
                        {
                            retVal = it;
                            break;
                        }
                    }
                    return retVal;
                }

                /// <summary>
                /// Returns the first saved column whose PosInGrp equals the position, or null when
                /// none has it. ApplySettingsToGridFromCriteriaObj skips the swap on null.
                /// </summary>
                private Peltaro.OnTraQReportInterface.Criteria.Group.Column GetGroupColByPosition(
                            Peltaro.OnTraQReportInterface.Criteria.Group crit_grp, int ColumnPosition)
                {
                    Peltaro.OnTraQReportInterface.Criteria.Group.Column retVal = null;
                    foreach (Peltaro.OnTraQReportInterface.Criteria.Group.Column it in crit_grp.Columns)
                    {
                        if (it.PosInGrp == ColumnPosition)
                        {
                            retVal = it;
                            break;
                        }
                    }
                    return retVal;
                }

                /// <summary>
                /// Returns the zero-based index of the column key within the named group of the
                /// given band. It also returns 0 when the group or the column is not found, the
                /// same as for the first column.
                /// </summary>
                public int GetColPosInGridGrpByBandGroupAndColName(int iBand, string GroupName, string grp_col_name)
                {
                    bool stillLooking = true;
                    int counter = 0;
                    int retVal = 0; 
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridGroup grp in this.controller.ReportGrid.DisplayLayout.Bands[iBand].Groups)
                    {
                        if (!stillLooking) break;
                        if (grp.Key == GroupName)  // the group we are looking for
                        {
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in grp.Columns)
                            {
                                if (col.Key == grp_col_name)
                                {
                                    retVal = counter;
                                    stillLooking = false;
                                    break;
                                }
                                counter++;
                            }
                        }
                        // The counter restarts for every group, so only the matching group's
                        // columns are counted.
                        counter = 0;
                    }
                    return retVal;
                }

                /// <summary>
                /// called when no database connection available to only allow user to 
                /// test report viewer with non-database templates.
                /// </summary>
                public void DisableCtlsForNoConnection()
                {
                    // Disables every date, time, detail, formatting and save control. The checked
                    // lists, the Display button and the hide-details box are disabled only for
                    // activity and life-of-call reports.
                    this.allAvailable.Enabled = false;
                    this.lastN.Enabled = false;
                    this.nDaysWeeksMonths.Enabled = false;
                    this.nUnits.Enabled = false;
                    this.currentCombo.Enabled = false;
                    this.currentDateSel.Enabled = false;
                    this.dateRange.Enabled = false;
                    this.startDate.Enabled = false;
                    this.enddate.Enabled = false;
                    this.endLabel.Enabled = false;
                    this.daysPrimaryNon.Enabled = false;
                    this.hoursRadio.Enabled = false;
                    this.hoursCombo.Enabled = false;
                    this.timerange.Enabled = false;
                    this.starttime.Enabled = false;
                    this.endtime.Enabled = false;
                    this.label1.Enabled = false;
                    this.showQtrHour.Enabled = false;
                    this.showHour.Enabled = false;
                    this.showDayTotal.Enabled = false;
                    this.showWeekMonthTotal.Enabled = false;
                    this.weekMonthCombo.Enabled = false;
                    this.numberOfLevels.Enabled = false;
                    this.cboFormatTimeInState.Enabled = false;
                    this.youRadio.Enabled = false;
                    this.everyoneRadio.Enabled = false;
                    this.criteriaNameText.ReadOnly = true;
                    this.saveCriteriaBtn.Enabled = false;
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport)
                    {
                        this.columnsGroupList.Enabled = false;
                        this.dataGroupsList.Enabled = false;
                        this.saveCriteriaBtn.Enabled = false;
                        this.submitRptOptionsBtn.Enabled = false;
                        this.hideDetails.Enabled = false;
                    }
                }

                /// <summary>
                /// Sets default values for controls in criteria view.
                /// Several tests can end up on Criteria view tab on top of
                /// a report run instance, so implemented as a call from
                /// ReportViewer OpenWindow for tests.
                /// </summary>
                public void SetDefaults()
                {
                    // Sets control states only and leaves the criteria object alone. The indexes
                    // follow the combo item lists, so numberOfLevels index 4 shows "4", and index
                    // 1 of both primary combos is Primary.
                    lastN.Checked = true;
                    nUnits.SelectedIndex = 1; // week
                    currentCombo.SelectedIndex = 0; // day
                    daysPrimaryNon.SelectedIndex = 1; // primary
                    hoursRadio.Checked = true;
                    hoursCombo.SelectedIndex = 1; // primary
                    showQtrHour.Checked = true;
                    showHour.Checked = true;
                    showDayTotal.Checked = true;
                    showWeekMonthTotal.Checked = true;
                    weekMonthCombo.SelectedIndex = 0;
                    numberOfLevels.SelectedIndex = 4;
                    youRadio.Checked = true;
                }

                private void submitRptOptionsBtn_Click(object sender, System.EventArgs e)
                {
                    try
                        {
                        // Display reloads the report only when CriteriaSelectionsValid passes.
                        // Otherwise its message is shown. Any exception is logged and shown by
                        // GenerateMessage.
                        string err_msg = String.Empty;
                        if (CriteriaSelectionsValid(ref err_msg))
                            controller.ReloadReport();
                        else
                            System.Windows.Forms.MessageBox.Show(err_msg, "Reload Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (Exception ex)
                    {
                        this.GenerateMessage("submitRptOptionsBtn_Click", ex);
                    }
                }

                /// <summary>
                /// Checks for user error conditions to set before reloading a report.
                /// </summary>
                /// <returns>True if all criteria selections are valid or false and error message.</returns>
                public bool CriteriaSelectionsValid(ref String err_msg)
                {
                    // The checks run in order and stop at the first failure, so err_msg holds only
                    // the first problem. The order is: a date range with start after end, then no
                    // detail level checked, then, for activity and life-of-call reports, the Clear
                    // row checked.
                    bool return_value = true;
                    if (dateRange.Checked)
                    {
                        DateTime start_dt = this.startDate.Value;
                        DateTime end_dt = this.enddate.Value;
                        // Compares the full DateTime values, so equal dates pass: 5/1 to 5/1 is
                        // valid, 5/2 to 5/1 is not.
                        if (DateTime.Compare(start_dt, end_dt) > 0)
                        {
                            err_msg = "End Date must be greater than or equal Start Date to be a valid range.";
                            return_value = false;
                        }
                    }

                    if (return_value)  // above is ok so test next
                    {
                        if (showDayTotal.Checked == false && showQtrHour.Checked == false &&
                            showHour.Checked == false && showDayTotal.Checked == false &&
                            showWeekMonthTotal.Checked == false)
                        {
                            err_msg =
                                "At least one detail must be selected.\nChoose Quarter Hour, Hour, Day, and/or Week/Month detail.";
                            return_value = false;
                        }
                    }
                    if(return_value)
                    {
                        if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                            report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                            report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                            report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                        {
                            // Rows are matched to activity descriptions by text, and the scan
                            // stops at the first row whose activity is the Clear value. That row
                            // unchecked passes and checked fails. CheckAllActivities checks it
                            // whenever no activity below it is checked, so this catches an empty
                            // activity choice.
                            foreach ( object listItem in this.columnsGroupList.Items )
                            {
                                BaseReportLayout.ActivityDesc actDesc = this.GetActivityDescByNameInReportData(listItem.ToString());
                                if (actDesc != null)
                                {
                                    if (actDesc.Activity == (int)CallActivity.NONE) // 10000
                                    {
                                        if (this.columnsGroupList.GetItemCheckState(columnsGroupList.Items.IndexOf(listItem)) != CheckState.Checked)
                                            break;
                                        else
                                        {
                                            err_msg = "At least one activity must be selected.";
                                            return_value = false;
                                            break;
                                        }
                                    }
                                }
                             }
                        }
                    }
                    return return_value;
                }

                /// <summary>
                /// Checks for valid template name entered by user.
                /// </summary>
                /// <param name="err_msg">Text displayed to indicat name is not valid</param>
                /// <returns>True if name is valid, or false and err_msg with error message.</returns>
                public bool TemplateNameValid(ref string err_msg)
                {
                    // Three rules on the typed name: not blank after trimming, not the default
                    // "New Historical Report", and no hyphen anywhere, checked on the untrimmed
                    // text. So " a-b " fails on the hyphen.
                    bool return_value = true;
                    if (this.criteriaNameText.Text.Trim().Equals(""))
                    {
                        err_msg = "Template name required.  Please try again.";
                        return_value = false;
                    }
                    else if (this.criteriaNameText.Text.Trim().Equals("New Historical Report"))
                    {
                        err_msg = "Change template name from default name before saving.  Please try again.";
                        return_value = false;
                    }
                    else if (this.criteriaNameText.Text.Contains("-"))
                    {
                        err_msg = "Template name cannot contain hyphen (-).  Please try again.";
                        return_value = false;
                    }
                    return return_value;
                }

                /// <summary>
                /// called when save as occurs to make sure
                /// not already a template in db with same name
                /// </summary>
                /// <returns></returns>
                private bool ReportFormatNameUnique(ref string err_msg)
                {
                    // Asks the data service, with the logged-on user id, the typed name and the
                    // report type, whether the name is free. Any code other than Successful means
                    // not unique. A duplicate gets a fixed message, and other codes pass on the
                    // service's text.
                    bool retVal = true;

                    enmReportFormatReturnCode Return_Code;
                    string Return_Text = String.Empty;
                    DataRetrieval retreiver = new DataRetrieval();
                    Return_Code = retreiver.GetReportFormatDataForDupNameCheck(controller.WebRefUrl, controller.LoggedOnUserId, criteriaNameText.Text, report_type, ref Return_Text);

                    if (Return_Code != enmReportFormatReturnCode.Successful)
                    {
                        retVal = false;

                        if (Return_Code == enmReportFormatReturnCode.UnsuccessfulDuplicateRptFmt)
                            err_msg = "Template already exists with the name: " + criteriaNameText.Text;
                        else
                            err_msg = Return_Text;
                    }
                    return retVal;
                }

                /// <summary>
                /// Since these two checklist controls can change, the values in the criteria object must be changed prior to save so they agee.
                /// Other controls don't need this to support showing only these most recently updated values in the second or later runs of the report.
                /// </summary>
                public void UpdateCriteriaObjFromColAndDataGrpCtls()
                {
 
                    // Updates check flags on the existing object in place by matching each row's
                    // text to item names. Unlike CreateCriteriaObjectFromControls it adds and
                    // removes nothing. Rows with no matching name are ignored, and for repeated
                    // names only the first item is updated.
                    if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                    {
                        if (this.columnsGroupList.Items.Count > 0)
                        {
                            foreach (object listItem in this.columnsGroupList.Items)
                            {
                                foreach (Criteria.ColumnGroupItem crit in m_criteria_object.ColumnGroupList)
                                {
                                    if (crit.Name == listItem.ToString())
                                    {
                                        if (this.columnsGroupList.GetItemCheckState(columnsGroupList.Items.IndexOf(listItem)) == CheckState.Checked)
                                        {
                                            crit.Checked = true;
                                            break;
                                        }
                                        else
                                        {
                                            crit.Checked = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (this.dataGroupsList.Items.Count > 0)
                        {
                            foreach (object listItem in this.dataGroupsList.Items)
                            {
                                foreach (Criteria.DataGroupItem crit in m_criteria_object.DataGroupList)
                                {
                                    if (crit.Name == listItem.ToString())
                                    {
                                        if (this.dataGroupsList.GetItemCheckState(dataGroupsList.Items.IndexOf(listItem)) == CheckState.Checked)
                                        {
                                            crit.Checked = true;
                                            break;
                                        }
                                        else
                                        {
                                            crit.Checked = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Only the performance branch copies the hide-details box into the object
                        // here.
                        this.m_criteria_object.ReptDetailHideDetail = this.hideDetails.Checked;
                    }
                    else if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport)
                    {
                        // For call types only the option rows are ensured here. Their checks are
                        // saved by SaveCallTypesSelections.
                        this.SetAllAndNoneCallTypesOptions();
                    }
                    else // set activities and categories
                    {
                        // Activity and life-of-call reports first get the Clear and All items,
                        // then the checks of activities and categories are copied by name.
                        this.SetAllAndNoneActivityOptions();
                        if (this.columnsGroupList.Items.Count > 0)
                        {
                            foreach (object listItem in this.columnsGroupList.Items)
                            {
                                foreach (Criteria.ActivityItem crit in m_criteria_object.ActivityItemList)
                                {
                                    if (crit.Name == listItem.ToString())
                                    {
                                        crit.Checked = this.columnsGroupList.GetItemCheckState(columnsGroupList.Items.IndexOf(listItem)) == CheckState.Checked; 
                                        break;
                                    }
                                }
                            }
                        }
                        if (this.dataGroupsList.Items.Count > 0)
                        {
                            foreach (object listItem in this.dataGroupsList.Items)
                            {
                                foreach (Criteria.CategoryItem crit in m_criteria_object.CategoryItemList)
                                {
                                    if (crit.Name == listItem.ToString())
                                    {
                                        crit.Checked = this.dataGroupsList.GetItemCheckState(dataGroupsList.Items.IndexOf(listItem)) == CheckState.Checked;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Any text that int.Parse rejects, including an empty box after the last digit is
                /// deleted, is replaced with 1. Setting Text raises TextChanged again, and the
                /// second pass accepts "1". Negative numbers such as "-2" parse and are kept.
                /// </summary>
                private void nDaysWeeksMonths_TextChanged(object sender, System.EventArgs e)
                {
                    try
                    {
                        if (!this.IsInteger(this.nDaysWeeksMonths.Text))
                            this.nDaysWeeksMonths.Text = "1";
                    }
                    catch (Exception ex)
                    {
                        this.GenerateMessage("nDaysWeeksMonths_TextChanged", ex);
                    }
                }

                /// <summary>
                /// Test a string for numeric integer.
                /// </summary>
                /// <param name="s"></param>
                /// <returns></returns>
                public bool IsInteger(string s)
                {
                    // Relies on int.Parse in the current culture and treats any exception as "not
                    // an integer". So values outside the int range, such as 3000000000, also
                    // return false.
                    try
                    {
                        int.Parse(s);
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }

                private void saveCriteriaBtn_Click(object sender, System.EventArgs e)
                {
                    string errorMessage = String.Empty;
                    try
                    {
                        // A name different from the loaded description means save-as. After the
                        // user confirms, the name, the selections and uniqueness are checked. The
                        // report and charts are reloaded, and then AddNewTemplate reads the grid
                        // and charts of the reloaded report.
                        if (criteriaNameText.Text != this.report_format_desc)
                        {
                            DialogResult result = System.Windows.Forms.MessageBox.Show(
                                "Would you like to add a new Report template?\nWarning - If you answer No, this Save action will be cancelled and template name reset.",
                                "Save Template",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                if (TemplateNameValid(ref errorMessage))
                                {
                                    if (CriteriaSelectionsValid(ref errorMessage))
                                    {
                                        if (ReportFormatNameUnique(ref errorMessage))
                                        {
                                            // Load criteria
                                            controller.ReloadReport();

                                            //Load Charts
                                            controller.ReloadAllReportCharts();

                                            AddNewTemplate();
                                        }
                                        else
                                            System.Windows.Forms.MessageBox.Show(errorMessage, "Save template", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                        System.Windows.Forms.MessageBox.Show(errorMessage, "Save template", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                    System.Windows.Forms.MessageBox.Show(errorMessage, "Save template", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // Answering No cancels the save and puts the loaded description
                                // back in the name box.
                                this.criteriaNameText.Text = this.report_format_desc;
                            }
                        }
                        else
                        {
                            // An unchanged name means update. A default template ("1") is refused,
                            // a shared one ("S") needs confirmation, and any other is updated
                            // directly. Each path reloads the report and charts before writing.
                            if (TemplateNameValid(ref errorMessage) )
                            {
                                // A default template cannot be updated. The user is told to change
                                // the name and save again, which takes the save-as path.
                                if (this.is_default == "1")
                                    System.Windows.Forms.MessageBox.Show(
                                        "Default templates are not updatable.  If you wish to create a new template with these settings, change the name and click Save again.",
                                        "Save template", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else if (this.access_level.ToUpper() == "S")
                                {
                                    DialogResult response = System.Windows.Forms.MessageBox.Show(
                                        "OK to update this shared Report template?",
                                        "Save Template",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Question);
                                    if (response == DialogResult.OK)
                                    {
                                        if (CriteriaSelectionsValid(ref errorMessage))
                                        {
                                            // Load criteria
                                            controller.ReloadReport();

                                            //Load Charts
                                            controller.ReloadAllReportCharts();

                                            UpdateTemplate();
                                        }
                                        else
                                            System.Windows.Forms.MessageBox.Show(errorMessage, "Save template", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else  // must be a custom P permission template 
                                {
                                    if (CriteriaSelectionsValid(ref errorMessage))
                                    {
                                        // Load criteria
                                        controller.ReloadReport();

                                        //Load Charts
                                        controller.ReloadAllReportCharts();

                                        UpdateTemplate();
                                    }
                                    else
                                        System.Windows.Forms.MessageBox.Show(errorMessage, "Save template", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                                System.Windows.Forms.MessageBox.Show(errorMessage, "Save template", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.GenerateMessage("saveCriteriaBtn_Click", ex);
                    }
                }

                /// <summary>
                /// Reset the CriteriaObject to reflect criteria view settings and call 
                /// the dataservice with it to update the template form - name, user, etc.
                /// (No changes to Grid Columns or charts.)
                /// </summary>
                private void UpdateTemplate()
                {
                    // The object is rebuilt from the controls with every column-group row kept
                    // (flag false, no override). Grid group settings are then recorded only for
                    // checked groups and Total (flag true). The access level is set from the radio
                    // buttons, and criteria plus charts are serialized with chart values read from
                    // their controls.
                    string Return_Text = String.Empty;
                    string criteria_xml = String.Empty;

                    Cursor restore = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;

                    // get ctl values in criteria object - done before other updates
                    // to avoid overwriting the object with stale control values
                    this.CreateCriteriaObjectFromControls(false, 0);

                    // get display values in criteria object
                    this.LoadCriteriaObjSettingsFromGrid(true);
                    
                    // The sharing level comes from the radio buttons, not from access_level.
                    // access_level only follows after the service reports success.
                    if (this.youRadio.Checked)
                        m_criteria_object.AccessLevel = "P";
                    else
                        m_criteria_object.AccessLevel = "S";

                    // get xml for criteria data set from criteria object
                    criteria_xml = this.CreateCriteriaXMLForReportTemplate(true);

                    // data service
                    DataUpdate update = new DataUpdate();
                    enmReportFormatReturnCode Return_Code = update.UpdateReportFormatDataForId(controller.WebRefUrl, controller.LoggedOnUserId,
                                                    report_format_id,
                                                    report_format_desc,
                                                    user_id,
                                                    parent_report_format_id,
                                                    m_criteria_object.AccessLevel,
                                                    report_type,
                                                    is_default,
                                                    is_folder,
                                                    criteria_xml,
                                                    ref Return_Text);
                    // On failure only the object's access level is put back from the controller.
                    // On success the access level and the new XML go to the controller and report
                    // header, and the report name is rebuilt.
                    if (Return_Code != enmReportFormatReturnCode.Successful)
                    {
                        MessageBox.Show("Template not successfully updated.  Reason: \n" + Return_Text,
                            "Save Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // reset criteria object back to original conditions
                        m_criteria_object.AccessLevel = controller.AccessLevel;
                    }
                    else
                    {
                        MessageBox.Show("Template successfully updated.", "Save Template",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        access_level = m_criteria_object.AccessLevel;
                        controller.AccessLevel = m_criteria_object.AccessLevel;
                        controller.ReportHeader.AccessLevel = m_criteria_object.AccessLevel;
                        controller.CriteriaXml = criteria_xml;  // save in case no further changes are needed
		        // A run time equal to NoData is replaced by NowLabel before the name is built as
		        // object name, description and run time joined with " - ".
		        if( controller.RunDateTime == BaseReportLayout.NoData)
		        	 controller.RunDateTime = BaseReportLayout.NowLabel;
                        controller.ReportName = controller.ObjectName + " - " +  controller.ReportFormatDesc + " - " + controller.RunDateTime;
                        controller.RaiseReportNameChanged();
                    }
                    this.Cursor = restore;
                }

                /// <summary>
                /// Only use for template creation to temporaryily remove unchecked columns
                /// for other reports type than generic and centrex
                /// </summary>
                private void RemoveUnselectedColGrpsFromCheckedList()
                {
                    // For performance reports only, clears the left list and re-adds each item of
                    // the object's ColumnGroupList with its check. When the controller has an
                    // override group, items with ID 0 are left out.
                    if (m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                        m_criteria_object.ReportType == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                    {
                        columnsGroupList.Items.Clear();
			 foreach (Criteria.ColumnGroupItem colgrpcont in m_criteria_object.ColumnGroupList)
			 {
                            if (controller.OverrideColGrpID == 0 || colgrpcont.ID != 0)      // only one for GenPerf
                                columnsGroupList.Items.Add(colgrpcont, colgrpcont.Checked);
                         }
                    }
                }

                /// <summary>
                /// Builds the object from the controls and the grid, then sets new-template header
                /// values: id -1, parent 0, not default, not folder, owner the logged-on user. It
                /// serializes the object and adds it through the data service, which returns the
                /// new id through iReturn_report_format_id.
                /// </summary>
                private void AddNewTemplate()
                {
                    int Return_Code = -1;
                    string Return_Text = String.Empty;
                    string criteria_xml = String.Empty;

                    Cursor restore = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;

                    // Create criteria object from Controls
                    this.CreateCriteriaObjectFromControls(false, 0);  // get ctl values in criteria object

                    // Update Criteria object with data on grid not is criteria view
                    // adds the group column and category settings from the grid
                    // to the criteria to store on template save
                    this.LoadCriteriaObjSettingsFromGrid(true);
                    
                    if (this.youRadio.Checked)
                        m_criteria_object.AccessLevel = "P";
                    else
                        m_criteria_object.AccessLevel = "S";

                    m_criteria_object.ReportFormatDesc = this.criteriaNameText.Text;
                    // -1 is the id stored in the XML for the first write, before the service has
                    // assigned one.
                    int iReturn_report_format_id = -1;
                    m_criteria_object.ReportFormatId = iReturn_report_format_id;
                    m_criteria_object.ParentReportFormatId = 0;
                    m_criteria_object.IsDefault = "0";
                    m_criteria_object.IsFolder = "0";
                    m_criteria_object.UserId = this.controller.LoggedOnUserId;

                    // get xml for criteria data set from criteria object
                    criteria_xml = this.CreateCriteriaXMLForReportTemplate(true);

                    DataUpdate dataUpdate = new DataUpdate();
                    Return_Code = (int)dataUpdate.AddReportFormatData(controller.WebRefUrl, controller.LoggedOnUserId,
                                                    ref iReturn_report_format_id,
                                                    m_criteria_object.ReportFormatDesc,
                                                    controller.LoggedOnUserId,
                                                    m_criteria_object.ParentReportFormatId,
                                                    m_criteria_object.AccessLevel,
                                                    report_type,
                                                    m_criteria_object.IsDefault,
                                                    m_criteria_object.IsFolder,
                                                    criteria_xml,
                                                    ref Return_Text);
                     // On failure only the header fields are put back from the controller. The
                     // criteria settings stay as built from the controls.
                     if (Return_Code != (int)enmReportFormatReturnCode.Successful)
                    {
                        MessageBox.Show("Template not successfully added.  Reason: \n" + Return_Text, "Save Template",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        RollbackCriteriaObjChgsFromAdd();
                    }
                    else
                    {
                        // update report format
                        report_format_id = iReturn_report_format_id;
                        // On success each new header value is copied to this control's field, the
                        // controller and the report header, and the report name is rebuilt.
                        // RollbackCriteriaObjChgsFromAdd relies on the controller holding these
                        // values.
                        controller.ReportFormatId = iReturn_report_format_id;
                        controller.ReportHeader.ReportFormatId = iReturn_report_format_id;
                        m_criteria_object.ReportFormatId = iReturn_report_format_id;
                        report_format_desc = m_criteria_object.ReportFormatDesc;
                        controller.ReportFormatDesc = m_criteria_object.ReportFormatDesc;
                        controller.ReportHeader.ReportFormatDesc = m_criteria_object.ReportFormatDesc;
	                if( controller.RunDateTime == BaseReportLayout.NoData )
        	    	    controller.RunDateTime = BaseReportLayout.NowLabel;
                        controller.ReportName = controller.ObjectName + " - " +  controller.ReportFormatDesc + " - " + controller.RunDateTime;
                        controller.RaiseReportNameChanged();
                        user_id = m_criteria_object.UserId;
                        controller.UserId = m_criteria_object.UserId;
                        controller.ReportHeader.UserId = m_criteria_object.UserId;
                        parent_report_format_id = m_criteria_object.ParentReportFormatId;
                        controller.ParentReportFormatId = m_criteria_object.ParentReportFormatId;
                        controller.ReportHeader.ParentReportFormatId = m_criteria_object.ParentReportFormatId;
                        access_level = m_criteria_object.AccessLevel;
                        controller.AccessLevel = m_criteria_object.AccessLevel;
                        controller.ReportHeader.AccessLevel = m_criteria_object.AccessLevel;
                        is_default = m_criteria_object.IsDefault;
                        controller.IsDefault = m_criteria_object.IsDefault;
                        controller.ReportHeader.IsDefault = m_criteria_object.IsDefault;
                        is_folder = m_criteria_object.IsFolder;
                        controller.IsFolder = m_criteria_object.IsFolder;
                        controller.ReportHeader.IsFolder = m_criteria_object.IsFolder;

                        controller.CriteriaXml = criteria_xml;  // save in case no further changes are needed
 
                        // update the stored xml with report format id in Criteria table
                        // need to remove hidden unchecked grps from the collection or DB will throw exp
                        RemoveUnselectedColGrpsFromCheckedList();
                        // The XML is written a second time, now with the new id in ReportFormatId,
                        // and stored as an update. Chart values are not re-read from their
                        // controls (flag false), so the chart templates stay as the first write
                        // left them.
                        criteria_xml = this.CreateCriteriaXMLForReportTemplate(false);// don't reload values from ctl object
                        Return_Code = (int)dataUpdate.UpdateReportFormatDataForId(controller.WebRefUrl, controller.LoggedOnUserId,
                                                    report_format_id,
                                                    report_format_desc,
                                                    user_id,
                                                    parent_report_format_id,
                                                    access_level,
                                                    report_type,
                                                    is_default,
                                                    is_folder,
                                                    criteria_xml,
                                                    ref Return_Text);
                        // If this second write fails, the template exists but its stored XML is
                        // the first one, carrying id -1. The message gives the new id so the two
                        // can be matched.
                        if (Return_Code != (int)enmReportFormatReturnCode.Successful)
                        {
                            MessageBox.Show("Template added with error - Criteria Xml in database out of synch with new template.\n  Please report error to System Admin with Id: " + iReturn_report_format_id.ToString() + ".  Reason: \n" + Return_Text,
                            "Save Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Template successfully added.", "Save Template",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // save criteria xml in case no further changes are needed
                            controller.CriteriaXml = criteria_xml;
                        }
                     }
                    this.Cursor = restore;
                }

                /// <summary>
                /// For save Template as where Charts were never saved and criteria view reloaded. 
                /// </summary>
                /// <returns>XML string representing all the criteria and chart templates.</returns>
                private string CreateCriteriaXMLForReportTemplate(bool bLoadTemplateObjFromCtls)
                {
                    // Writes a CriteriaAndChartTemplates root holding the serialized criteria
                    // followed by one ChartTemplate per chart view. When bLoadTemplateObjFromCtls
                    // is true, each chart first copies its controls into its template and is
                    // marked CreatedFromTemplate.
                    XmlSerializer xmlSer;
                    string strVal = string.Empty;

                    XmlSerializerFactory serFactory = new XmlSerializerFactory();

                    // setup writer
                    XmlWriterSettings settings = new XmlWriterSettings();
                    // With no XML declaration, the string can be read back by XmlReader.Create in
                    // LoadCriteriaFromCriteriaXml as a plain fragment starting with the root.
                    settings.OmitXmlDeclaration = true;
                    StringWriter stringWriter = new StringWriter();
                    XmlWriter writer = XmlWriter.Create(stringWriter, settings);

                    // Write out the root node and a destination node with attributes.
                    writer.WriteStartElement("CriteriaAndChartTemplates");

                    // write out the critiera selections
                    xmlSer = serFactory.CreateSerializer(typeof(Criteria),
                        new Type[] { typeof(Criteria.ColumnGroupItem), typeof(Criteria.DataGroupItem), 
                                     typeof(Criteria.CategoryItem), typeof(Criteria.ActivityItem), 
                                     typeof(Criteria.Group), typeof(Criteria.Group.Column) });
                    xmlSer.Serialize(writer, m_criteria_object);

                    // Then the charts
                    xmlSer = serFactory.CreateSerializer(typeof(ChartTemplate),
                                        new Type[] { typeof(ChartTemplate.SelFieldItem), typeof(ChartTemplate.SelObjectItem) });

                    // Charts are written in the order the controller lists them, each after the
                    // criteria element.
                    foreach (ReportChart chart in controller.AllChartViews)
                    {
                        if (bLoadTemplateObjFromCtls)
                        {   // get values into chart template object from controls
                            chart.LoadChartTemplateObjectFromControls(); 
                            chart.ChartTemplate.ChartCreateType = (int)RptViewerTypes.ChartCreationType.CreatedFromTemplate; // created on save as
                         }
                        xmlSer.Serialize(writer, chart.ChartTemplate);
                    }

                    // close the tag and flush the output
                    writer.WriteEndElement();
                    strVal = stringWriter.ToString();
                    strVal += "</CriteriaAndChartTemplates>";


                    // ok we are done 
                    writer.Close();

                    return strVal;
                }

                /// <summary>
                /// Puts back the header fields that AddNewTemplate changed, using the controller
                /// values, which AddNewTemplate changes only on success. The criteria settings
                /// built from the controls are not undone.
                /// </summary>
                private void RollbackCriteriaObjChgsFromAdd()
                {
                    m_criteria_object.ReportFormatId = controller.ReportFormatId;
                    m_criteria_object.ReportFormatDesc = controller.ReportFormatDesc;
                    m_criteria_object.ParentReportFormatId = controller.ParentReportFormatId;
                    m_criteria_object.UserId = controller.UserId;
                    m_criteria_object.AccessLevel = controller.AccessLevel;
                    m_criteria_object.IsDefault = controller.IsDefault;
                    m_criteria_object.IsFolder = controller.IsFolder;
                }

                #region List Box Checked Value Change Events
                /// <summary>
                /// The down handlers record category states and the up handlers compare with them,
                /// so the down-then-up order lets the up side tell which rows the user changed.
                /// </summary>
                private void dataGroupsList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
                {
                    SaveCategoriesChecked();
                }
                private void dataGroupsList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                    SaveCategoriesChecked();
                }
                /// <summary>
                /// On release, activity reports may rebuild the activity list and life-of-call
                /// reports reconcile the all wrap-up codes row. Each routine checks the report type
                /// itself.
                /// </summary>
                private void dataGroupsList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                    ReloadActivities();
                    CheckAllWrapUpCodes();
                }
                private void dataGroupsList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
                {
                    ReloadActivities();
                    CheckAllWrapUpCodes();
                }
                #endregion

               
                /// <summary>
                /// Activity reports record every category row. Life-of-call reports record only row
                /// 0, the all wrap-up codes row. Other report types record nothing.
                /// </summary>
                void SaveCategoriesChecked()
                {
                    // load the control with new activities based on the checked categories
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport)
                    {  // save the state of the checkboxes so that we can calculate what user did on checkbox Up event
                        if (this.dataGroupsList.Items.Count > 0)
                        {
                            this.CategoriesChecked = new List<bool>();
                            for (int row = 0; row < this.dataGroupsList.Items.Count; ++row)
                            {
                                CategoriesChecked.Add(dataGroupsList.GetItemCheckState(row) == CheckState.Checked);
                            }
                        }
                    }
                    else if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                        AllWrapUPCodesChecked = dataGroupsList.GetItemCheckState(0) == CheckState.Checked;
                }

                /// <summary>
                /// If row 0 went from unchecked to checked, every code row is checked. Otherwise
                /// row 0 is unchecked when any code row is unchecked, and checked when all are and
                /// it was unchecked before. Example: with row 0 and all codes checked, unchecking
                /// code 2 unchecks row 0, while unchecking row 0 itself leaves it unchecked and all
                /// codes checked.
                /// </summary>
                void CheckAllWrapUpCodes()
                {
                    // Once wrapup codes (categories) are displayed user may check All Wrap Up Codes and then uncheck individual
                    // wrapup codes.  However, once All Wrap up codes is once again selected that can clear the individual
                    // selections without the user realizing he will lose them.  We try to only allow the check all indiviudal property
                    // change once by monitoring the prior state of the All Wrapup Codes checkbox.

                    // Also for Hipath wrapupcodes in color, don't want the same problem so loop below
                    // will clear color All category checkbox if any others are unchecked.
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                    {
                        // First-check case: row 0 was unchecked on the down event, is checked now,
                        // and at least one code row exists.
                        if ((AllWrapUPCodesChecked == false) &&
                            dataGroupsList.GetItemCheckState(0) == CheckState.Checked &&
                            dataGroupsList.Items.Count > 1)
                        {   // user checked if for the first time
                            for (int row = 1; row < this.dataGroupsList.Items.Count; ++row)
                            {
                                dataGroupsList.SetItemCheckState(row, CheckState.Checked);
                            }
                        }
                        else
                        {
                            // setCheckAll ends Checked only when every code row from index 1 is
                            // checked, and with no code rows it stays Checked.
                            CheckState setCheckAll = CheckState.Checked;
                            for (int row = 1; row < this.dataGroupsList.Items.Count; ++row)
                            {
                                if (dataGroupsList.GetItemCheckState(row) != CheckState.Checked)
                                    setCheckAll = CheckState.Unchecked;
                             }
                            if (!AllWrapUPCodesChecked || setCheckAll == CheckState.Unchecked)
                                dataGroupsList.SetItemCheckState(0, setCheckAll);
                        }
                    }
                }

                /// <summary>
                /// For activity reports: reconciles row 0 of the categories like
                /// CheckAllWrapUpCodes does, then rebuilds the activity list from the report data
                /// if any category row changed since the down event.
                /// </summary>
                void ReloadActivities()
                {
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport)
                    {
                        bool reload = false;
                        if (CategoriesChecked != null && CategoriesChecked.Count > 0)
                        {
                            // First-check case: row 0 was unchecked on the down event and is
                            // checked now, so every category row is checked.
                            if (CategoriesChecked[0] == false && dataGroupsList.Items.Count > 1 &&
                                dataGroupsList.GetItemCheckState(0) == CheckState.Checked)
                            {   // checked all for the first time
                                for (int row = 1; row < this.dataGroupsList.Items.Count; ++row)
                                {
                                    dataGroupsList.SetItemCheckState(row, CheckState.Checked);
                                }
                            }
                            CheckState setCheckAll = CheckState.Checked;
                            for (int row = 1; row < this.dataGroupsList.Items.Count; ++row)
                            {
                                if (dataGroupsList.GetItemCheckState(row) != CheckState.Checked)
                                {    // if any one category is not checked then all categories should not be checked since activities might disappear
                                    setCheckAll = CheckState.Unchecked;
                                    break;
                                }
                            }
                            // Unlike CheckAllWrapUpCodes, this reconciliation also runs after the
                            // first-check case. Row 0 keeps a checked state only when every
                            // category is checked.
                            if (!CategoriesChecked[0] || setCheckAll == CheckState.Unchecked)
                                dataGroupsList.SetItemCheckState(0, setCheckAll);
                        }

                        // may have a change in category items so figure it out
                        if (CategoriesChecked != null && CategoriesChecked.Count == dataGroupsList.Items.Count)
                        {
                            // A rebuild is needed when any row differs from the snapshot. It is
                            // only tested when the snapshot has as many rows as the list.
                            for (int row = 0; row < dataGroupsList.Items.Count; ++row)
                            {
                                if (CategoriesChecked[row] != (dataGroupsList.GetItemCheckState(row) == CheckState.Checked))
                                {
                                    reload = true;
                                    break;
                                }
                             }
                        }
                        // The left list is cleared and refilled as plain name strings, so earlier
                        // activity checks are replaced. Rows follow the order of the report data's
                        // activity list.
                        if (reload)
                        {
                            BaseReportLayout reportData = controller.GetReportData();
                            if (reportData != null)
                            {
                                columnsGroupList.Items.Clear();
                                // iterate through activities comparing with categories
                                foreach (BaseReportLayout.ActivityDesc aDesc in reportData.ActivityDescList)
                                {
                                    bool reload_row = false;
                                    // Activity code 0 and the Clear value always get a row. Any
                                    // other activity gets a row only when its category matches a
                                    // checked category row from index 1.
                                    if (aDesc.Activity == 0  | aDesc.Activity == (int)CallActivity.NONE)  // all, or any one none
                                        reload_row = true;
                                    else //  compare enumeric category to text category in checked items
                                    {
                                        for (int row = 1; row < dataGroupsList.Items.Count; ++row) //starting at 1 since don't care about select all cat selection here
                                        {
                                            if (dataGroupsList.GetItemCheckState(row) == CheckState.Checked)
                                            {
                                                BaseReportLayout.CategoryDesc cDesc = GetCategoryDescByNameInReportData(dataGroupsList.Items[row].ToString());
                                                if (cDesc != null)
                                                {
                                                    if (aDesc.Category == cDesc.Category)
                                                    {
                                                        reload_row = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Rows are shown and read back by the activity's name.
                                    if (reload_row)
                                    {
                                        // The Clear row is added unchecked and every other row
                                        // checked.
                                        if (aDesc.Activity == (int)CallActivity.NONE)
                                            columnsGroupList.Items.Add(aDesc.Name, false);// set unchecked All list items
                                        else
                                            columnsGroupList.Items.Add(aDesc.Name, true);// set checked All list items
                                     }
                                }
                            }
                        }
                    }
                }

                #region List Box Checked Value Change Event Handlers
                /// <summary>
                /// Both the activity and the call-type routines run on every event. Each checks the
                /// report type itself, so at most one acts.
                /// </summary>
                private void columnsGroupList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                    SaveNoOrAllActivitiesChecked();
                    SaveNoOrAllCallTypesChecked();
                }
                private void columnsGroupList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
                {
                    SaveNoOrAllActivitiesChecked();
                    SaveNoOrAllCallTypesChecked();
                }
                /// <summary>
                /// On release, the All and Clear rows are reconciled against the states recorded on
                /// the down event.
                /// </summary>
                private void columnsGroupList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
                {
                    CheckAllActivities();
                    CheckAllCallTypes();
                }
                private void columnsGroupList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                    CheckAllActivities();
                    CheckAllCallTypes();
                }
                #endregion

                /// <summary>
                /// Rows 0 and 1 are recorded only when the list has at least two rows. Otherwise
                /// the previous values stay.
                /// </summary>
                private void SaveNoOrAllActivitiesChecked()
                {
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                    {
                        if (this.columnsGroupList.Items.Count > 1)
                        {
                            this.NoActivitiesChecked = columnsGroupList.GetItemCheckState(0) == CheckState.Checked;
                            AllActivitiesChecked = columnsGroupList.GetItemCheckState(1) == CheckState.Checked;
                        }
                    }
                }
                /// <summary>
                /// Rows 0 (Clear) and 1 (All) are option rows, and activities start at row 2. A
                /// fresh check of All checks every activity, and a fresh check of Clear unchecks
                /// every activity. Then All is checked only if every activity is checked, and Clear
                /// only if none is.
                /// </summary>
                private void CheckAllActivities()
                {
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport ||
                        report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupLifeOfCallReport)
                    {
                        // A fresh check of All means row 1 was unchecked on the down event and is
                        // checked now. That case wins over a simultaneous fresh check of Clear.
                        if (AllActivitiesChecked == false && // check on first user seletion
                            columnsGroupList.Items.Count > 1 &&
                             columnsGroupList.GetItemCheckState(1) == CheckState.Checked)
                        {
                            for (int row = 2; row < this.columnsGroupList.Items.Count; ++row)
                                this.columnsGroupList.SetItemCheckState(row, CheckState.Checked);
                        }
                        else if (NoActivitiesChecked == false && columnsGroupList.Items.Count > 1 &&
                            columnsGroupList.GetItemCheckState(0) == CheckState.Checked)// check on first user selection
                        {
                            for (int row = 2; row < this.columnsGroupList.Items.Count; ++row)
                                this.columnsGroupList.SetItemCheckState(row, CheckState.Unchecked);
                        }
                        // allState stays Checked only if every activity row is checked, and
                        // noneState only if none is. With no activity rows both stay Checked.
                        CheckState allState = CheckState.Checked;// compare to see if all should be changed
                        CheckState noneState = CheckState.Checked;// compare to see if none should be changed
                        for (int row = 2; row < this.columnsGroupList.Items.Count; ++row)
                        {
                            if (this.columnsGroupList.GetItemCheckState(row) != CheckState.Checked)
                                allState = CheckState.Unchecked;// none checked
                            else
                                noneState = CheckState.Unchecked;// one or more checked
                        }
                        if (AllActivitiesChecked == false || allState == CheckState.Unchecked)
                            this.columnsGroupList.SetItemCheckState(1, allState);
                        if (NoActivitiesChecked == false || noneState == CheckState.Unchecked)
                            this.columnsGroupList.SetItemCheckState(0, noneState);
                   }
                }

                /// <summary>
                /// Same snapshot as for activities, for the call-types report only.
                /// </summary>
                private void SaveNoOrAllCallTypesChecked()
                {
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport && this.columnsGroupList.Items.Count > 1)
                            {
                                this.NoCallTypesChecked = columnsGroupList.GetItemCheckState(0) == CheckState.Checked;
                                AllCallTypesChecked = columnsGroupList.GetItemCheckState(1) == CheckState.Checked;
                            }
                        }

                /// <summary>
                /// Same rules as CheckAllActivities for the call-types report. Example with call
                /// types present: a fresh check of All checks every row from 0, Clear included, and
                /// the reconciliation below then unchecks Clear because some call type is checked.
                /// </summary>
                private void CheckAllCallTypes()
                        {
                    if (report_type == (int)RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport)
                        {
                        if (AllCallTypesChecked == false && // check on first user seletion
                            columnsGroupList.Items.Count > 1 &&
                             columnsGroupList.GetItemCheckState(1) == CheckState.Checked)
                            {
                            // This loop starts at 0, not 2, so the Clear row is checked here too
                            // until the reconciliation below resets it.
                            for (int row = 0; row < this.columnsGroupList.Items.Count; ++row)
                                this.columnsGroupList.SetItemCheckState(row, CheckState.Checked);
                            }
                        else if (NoCallTypesChecked == false && columnsGroupList.Items.Count > 1 &&
                            columnsGroupList.GetItemCheckState(0) == CheckState.Checked)// check on first user selection
                            {
                            for (int row = 2; row < this.columnsGroupList.Items.Count; ++row)
                                this.columnsGroupList.SetItemCheckState(row, CheckState.Unchecked);
                        }
                        if (columnsGroupList.Items.Count > 1)
                        {
                            // Reconciliation runs only with at least the two option rows, so an
                            // empty list is left alone.
                            CheckState allState = CheckState.Checked;// compare to see if all should be changed
                            CheckState noneState = CheckState.Checked;// compare to see if none should be changed
                            for (int row = 2; row < this.columnsGroupList.Items.Count; ++row)
                            {
                                if (this.columnsGroupList.GetItemCheckState(row) != CheckState.Checked)
                                    allState = CheckState.Unchecked;// none checked
                                else
                                    noneState = CheckState.Unchecked;// one or more checked
                            }
                            if (AllCallTypesChecked == false || allState == CheckState.Unchecked)
                                this.columnsGroupList.SetItemCheckState(1, allState);
                            if (NoCallTypesChecked == false || noneState == CheckState.Unchecked)
                                this.columnsGroupList.SetItemCheckState(0, noneState);
                        }
                    }
                }

                 /// <summary>
                /// Trace to the log and display message box with error info.
                /// </summary>
                /// <param name="MethodName">Trace location inside program where error occured.</param>
                /// <param name="oExceptionObject">Log the message contained in this object.</param>
                public void GenerateMessage(string MethodName, Exception oExceptionObject)
                {
                    // Writes the method name, the current time, the exception message and the
                    // stack trace to the log, then shows the same text in a message box. The
                    // handlers in this class call it from their catch blocks.
                    m_oMessageLog.Log(MethodName, System.DateTime.Now,
                            "Report Viewer Exception - \n\nMessage: " + oExceptionObject.Message +
                            "\n\nStack Trace: " + oExceptionObject.StackTrace);
                    MessageBox.Show("Report Viewer Exception - \n\nMessage: " + oExceptionObject.Message +
                            "\n\nStack Trace: " + oExceptionObject.StackTrace);
                }

                /// <summary>
                /// Updates the Criteria Object and displays the object in the Cisco Call Types checked list view.
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void btnCallTypesSelect_Click(object sender, EventArgs e)
                {
                    // Current checks are saved into the object before the picker opens on that
                    // same object. OK rebuilds the left list from the object with its option rows,
                    // and Cancel leaves the list as it was.
                    this.SaveCallTypesSelections();
                    CiscoCallTypesPicker picker = new CiscoCallTypesPicker(m_criteria_object, m_oMessageLog);
                    Point location = this.btnCallTypesSelect.Location;
                    // The picker is placed at the button's location, shifted right and down by
                    // half the picker's own width and height.
                    location.Offset(picker.Width / 2, picker.Height / 2);
                    picker.Location = location;
                    if (picker.ShowDialog(this) == DialogResult.OK)
                    {
                        columnsGroupList.Items.Clear();
                        this.SetAllAndNoneCallTypesOptions();
                        this.LoadCallTypesIntoView();
                    }
                }

		#region Dispose
                /// <summary>
                /// When disposing is true, the designer component container is disposed first, then
                /// the base control.
                /// </summary>
                protected override void Dispose( bool disposing )
                {
                    if( disposing )
                    {
                        if(components != null)
                        {
                            components.Dispose();
                        }
                    }
                    base.Dispose( disposing );
                    }
		#endregion

		#region Component Designer generated code
                /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                    this.dataGroups = new System.Windows.Forms.GroupBox();
                    this.dataGroupsList = new System.Windows.Forms.CheckedListBox();
                    this.btnCallTypesSelect = new System.Windows.Forms.Button();
                    this.criteriaOptionGroupBox = new System.Windows.Forms.GroupBox();
                    this.saveAsLabel = new System.Windows.Forms.Label();
                    this.everyoneRadio = new System.Windows.Forms.RadioButton();
                    this.criteriaNameText = new System.Windows.Forms.TextBox();
                    this.youRadio = new System.Windows.Forms.RadioButton();
                    this.saveCriteriaBtn = new System.Windows.Forms.Button();
                    this.AvailableToLabel = new System.Windows.Forms.Label();
                    this.daysAndHours = new System.Windows.Forms.GroupBox();
                    this.starttime = new System.Windows.Forms.DateTimePicker();
                    this.hoursRadio = new System.Windows.Forms.RadioButton();
                    this.endtime = new System.Windows.Forms.DateTimePicker();
                    this.daysPrimaryNon = new System.Windows.Forms.ComboBox();
                    this.hoursCombo = new System.Windows.Forms.ComboBox();
                    this.daysLabel = new System.Windows.Forms.Label();
                    this.label1 = new System.Windows.Forms.Label();
                    this.hoursLabel = new System.Windows.Forms.Label();
                    this.timerange = new System.Windows.Forms.RadioButton();
                    this.submitRptOptionsBtn = new System.Windows.Forms.Button();
                    this.columnsGroup = new System.Windows.Forms.GroupBox();
                    this.columnsGroupList = new System.Windows.Forms.CheckedListBox();
                    this.dateSelectGroup = new System.Windows.Forms.GroupBox();
                    this.currentCombo = new System.Windows.Forms.ComboBox();
                    this.currentDateSel = new System.Windows.Forms.RadioButton();
                    this.lastN = new System.Windows.Forms.RadioButton();
                    this.allAvailable = new System.Windows.Forms.RadioButton();
                    this.enddate = new System.Windows.Forms.DateTimePicker();
                    this.endLabel = new System.Windows.Forms.Label();
                    this.startDate = new System.Windows.Forms.DateTimePicker();
                    this.nUnits = new System.Windows.Forms.ComboBox();
                    this.nDaysWeeksMonths = new System.Windows.Forms.TextBox();
                    this.dateRange = new System.Windows.Forms.RadioButton();
                    this.detailGroup = new System.Windows.Forms.GroupBox();
                    this.hideDetails = new System.Windows.Forms.CheckBox();
                    this.numberOfLevels = new System.Windows.Forms.ComboBox();
                    this.OrgLevelLabel1 = new System.Windows.Forms.Label();
                    this.weekMonthCombo = new System.Windows.Forms.ComboBox();
                    this.showWeekMonthTotal = new System.Windows.Forms.CheckBox();
                    this.showDayTotal = new System.Windows.Forms.CheckBox();
                    this.showHour = new System.Windows.Forms.CheckBox();
                    this.showQtrHour = new System.Windows.Forms.CheckBox();
                    this.OrgLevelLabel2 = new System.Windows.Forms.Label();
                    this.pnlCriteria = new System.Windows.Forms.Panel();
                    this.groupFormatting = new System.Windows.Forms.GroupBox();
                    this.cboFormatTimeInState = new System.Windows.Forms.ComboBox();
                    this.lblFormatTimeInState = new System.Windows.Forms.Label();
                    this.dataGroups.SuspendLayout();
                    this.criteriaOptionGroupBox.SuspendLayout();
                    this.daysAndHours.SuspendLayout();
                    this.columnsGroup.SuspendLayout();
                    this.dateSelectGroup.SuspendLayout();
                    this.detailGroup.SuspendLayout();
                    this.pnlCriteria.SuspendLayout();
                    this.groupFormatting.SuspendLayout();
                    this.SuspendLayout();
                    // 
                    // dataGroups
                    // 
                    this.dataGroups.Controls.Add(this.dataGroupsList);
                    this.dataGroups.Location = new System.Drawing.Point(744, 7);
                    this.dataGroups.Name = "dataGroups";
                    this.dataGroups.Size = new System.Drawing.Size(176, 90);
                    this.dataGroups.TabIndex = 34;
                    this.dataGroups.TabStop = false;
                    this.dataGroups.Text = "Data Groups";
                    // 
                    // dataGroupsList
                    // 
                    this.dataGroupsList.CheckOnClick = true;
                    this.dataGroupsList.FormattingEnabled = true;
                    this.dataGroupsList.Location = new System.Drawing.Point(6, 21);
                    this.dataGroupsList.Name = "dataGroupsList";
                    this.dataGroupsList.Size = new System.Drawing.Size(164, 49);
                    this.dataGroupsList.TabIndex = 18;
                    this.dataGroupsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGroupsList_KeyDown);
                    this.dataGroupsList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGroupsList_KeyUp);
                    this.dataGroupsList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGroupsList_MouseDown);
                    this.dataGroupsList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGroupsList_MouseUp);
                    // 
                    // btnCallTypesSelect
                    // 
                    this.btnCallTypesSelect.Location = new System.Drawing.Point(84, 136);
                    this.btnCallTypesSelect.Name = "btnCallTypesSelect";
                    this.btnCallTypesSelect.Size = new System.Drawing.Size(118, 24);
                    this.btnCallTypesSelect.TabIndex = 36;
                    this.btnCallTypesSelect.Text = "Select Call Types ...";
                    this.btnCallTypesSelect.UseVisualStyleBackColor = true;
                    this.btnCallTypesSelect.Visible = false;
                    this.btnCallTypesSelect.Click += new System.EventHandler(this.btnCallTypesSelect_Click);
                    // 
                    // criteriaOptionGroupBox
                    // 
                    this.criteriaOptionGroupBox.Controls.Add(this.saveAsLabel);
                    this.criteriaOptionGroupBox.Controls.Add(this.everyoneRadio);
                    this.criteriaOptionGroupBox.Controls.Add(this.criteriaNameText);
                    this.criteriaOptionGroupBox.Controls.Add(this.youRadio);
                    this.criteriaOptionGroupBox.Controls.Add(this.saveCriteriaBtn);
                    this.criteriaOptionGroupBox.Controls.Add(this.AvailableToLabel);
                    this.criteriaOptionGroupBox.Location = new System.Drawing.Point(926, 44);
                    this.criteriaOptionGroupBox.Name = "criteriaOptionGroupBox";
                    this.criteriaOptionGroupBox.Size = new System.Drawing.Size(189, 131);
                    this.criteriaOptionGroupBox.TabIndex = 33;
                    this.criteriaOptionGroupBox.TabStop = false;
                    // 
                    // saveAsLabel
                    // 
                    this.saveAsLabel.AutoSize = true;
                    this.saveAsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.saveAsLabel.Location = new System.Drawing.Point(2, 13);
                    this.saveAsLabel.Name = "saveAsLabel";
                    this.saveAsLabel.Size = new System.Drawing.Size(58, 13);
                    this.saveAsLabel.TabIndex = 20;
                    this.saveAsLabel.Text = "Save As:";
                    // 
                    // everyoneRadio
                    // 
                    this.everyoneRadio.AutoSize = true;
                    this.everyoneRadio.Location = new System.Drawing.Point(56, 74);
                    this.everyoneRadio.Name = "everyoneRadio";
                    this.everyoneRadio.Size = new System.Drawing.Size(70, 17);
                    this.everyoneRadio.TabIndex = 25;
                    this.everyoneRadio.TabStop = true;
                    this.everyoneRadio.Text = "Everyone";
                    this.everyoneRadio.UseVisualStyleBackColor = true;
                    // 
                    // criteriaNameText
                    // 
                    this.criteriaNameText.Location = new System.Drawing.Point(6, 31);
                    this.criteriaNameText.Name = "criteriaNameText";
                    this.criteriaNameText.Size = new System.Drawing.Size(177, 20);
                    this.criteriaNameText.TabIndex = 21;
                    this.criteriaNameText.Text = "My Report Name";
                    // 
                    // youRadio
                    // 
                    this.youRadio.AutoSize = true;
                    this.youRadio.Location = new System.Drawing.Point(6, 74);
                    this.youRadio.Name = "youRadio";
                    this.youRadio.Size = new System.Drawing.Size(44, 17);
                    this.youRadio.TabIndex = 24;
                    this.youRadio.TabStop = true;
                    this.youRadio.Text = "You";
                    this.youRadio.UseVisualStyleBackColor = true;
                    // 
                    // saveCriteriaBtn
                    // 
                    this.saveCriteriaBtn.Location = new System.Drawing.Point(5, 97);
                    this.saveCriteriaBtn.Name = "saveCriteriaBtn";
                    this.saveCriteriaBtn.Size = new System.Drawing.Size(63, 24);
                    this.saveCriteriaBtn.TabIndex = 22;
                    this.saveCriteriaBtn.Text = "Save";
                    this.saveCriteriaBtn.UseVisualStyleBackColor = true;
                    this.saveCriteriaBtn.Click += new System.EventHandler(this.saveCriteriaBtn_Click);
                    // 
                    // AvailableToLabel
                    // 
                    this.AvailableToLabel.AutoSize = true;
                    this.AvailableToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.AvailableToLabel.Location = new System.Drawing.Point(3, 59);
                    this.AvailableToLabel.Name = "AvailableToLabel";
                    this.AvailableToLabel.Size = new System.Drawing.Size(82, 13);
                    this.AvailableToLabel.TabIndex = 23;
                    this.AvailableToLabel.Text = "Available To:";
                    // 
                    // daysAndHours
                    // 
                    this.daysAndHours.Controls.Add(this.starttime);
                    this.daysAndHours.Controls.Add(this.hoursRadio);
                    this.daysAndHours.Controls.Add(this.endtime);
                    this.daysAndHours.Controls.Add(this.daysPrimaryNon);
                    this.daysAndHours.Controls.Add(this.hoursCombo);
                    this.daysAndHours.Controls.Add(this.daysLabel);
                    this.daysAndHours.Controls.Add(this.label1);
                    this.daysAndHours.Controls.Add(this.hoursLabel);
                    this.daysAndHours.Controls.Add(this.timerange);
                    this.daysAndHours.Location = new System.Drawing.Point(164, 7);
                    this.daysAndHours.Name = "daysAndHours";
                    this.daysAndHours.Size = new System.Drawing.Size(155, 168);
                    this.daysAndHours.TabIndex = 32;
                    this.daysAndHours.TabStop = false;
                    this.daysAndHours.Text = "Time Periods";
                    // 
                    // starttime
                    // 
                    this.starttime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                    this.starttime.Location = new System.Drawing.Point(57, 109);
                    this.starttime.Name = "starttime";
                    this.starttime.ShowUpDown = true;
                    this.starttime.Size = new System.Drawing.Size(90, 20);
                    this.starttime.TabIndex = 10;
                    // 
                    // hoursRadio
                    // 
                    this.hoursRadio.AutoSize = true;
                    this.hoursRadio.Location = new System.Drawing.Point(7, 83);
                    this.hoursRadio.Name = "hoursRadio";
                    this.hoursRadio.Size = new System.Drawing.Size(14, 13);
                    this.hoursRadio.TabIndex = 4;
                    this.hoursRadio.TabStop = true;
                    this.hoursRadio.UseVisualStyleBackColor = true;
                    // 
                    // endtime
                    // 
                    this.endtime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                    this.endtime.Location = new System.Drawing.Point(57, 132);
                    this.endtime.Name = "endtime";
                    this.endtime.ShowUpDown = true;
                    this.endtime.Size = new System.Drawing.Size(90, 20);
                    this.endtime.TabIndex = 13;
                    // 
                    // daysPrimaryNon
                    // 
                    this.daysPrimaryNon.FormattingEnabled = true;
                    this.daysPrimaryNon.Items.AddRange(new object[] {
            "All",
            "Primary",
            "Non-Primary"});
                    this.daysPrimaryNon.Location = new System.Drawing.Point(7, 36);
                    this.daysPrimaryNon.Name = "daysPrimaryNon";
                    this.daysPrimaryNon.Size = new System.Drawing.Size(103, 21);
                    this.daysPrimaryNon.TabIndex = 1;
                    // 
                    // hoursCombo
                    // 
                    this.hoursCombo.FormattingEnabled = true;
                    this.hoursCombo.Items.AddRange(new object[] {
            "All",
            "Primary",
            "Non-Primary"});
                    this.hoursCombo.Location = new System.Drawing.Point(28, 80);
                    this.hoursCombo.Name = "hoursCombo";
                    this.hoursCombo.Size = new System.Drawing.Size(119, 21);
                    this.hoursCombo.TabIndex = 3;
                    // 
                    // daysLabel
                    // 
                    this.daysLabel.AutoSize = true;
                    this.daysLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.daysLabel.Location = new System.Drawing.Point(7, 19);
                    this.daysLabel.Name = "daysLabel";
                    this.daysLabel.Size = new System.Drawing.Size(35, 13);
                    this.daysLabel.TabIndex = 0;
                    this.daysLabel.Text = "Days";
                    // 
                    // label1
                    // 
                    this.label1.AutoSize = true;
                    this.label1.Location = new System.Drawing.Point(25, 135);
                    this.label1.Name = "label1";
                    this.label1.Size = new System.Drawing.Size(29, 13);
                    this.label1.TabIndex = 11;
                    this.label1.Text = "End:";
                    // 
                    // hoursLabel
                    // 
                    this.hoursLabel.AutoSize = true;
                    this.hoursLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.hoursLabel.Location = new System.Drawing.Point(7, 63);
                    this.hoursLabel.Name = "hoursLabel";
                    this.hoursLabel.Size = new System.Drawing.Size(40, 13);
                    this.hoursLabel.TabIndex = 2;
                    this.hoursLabel.Text = "Hours";
                    // 
                    // timerange
                    // 
                    this.timerange.AutoSize = true;
                    this.timerange.Location = new System.Drawing.Point(7, 112);
                    this.timerange.Name = "timerange";
                    this.timerange.Size = new System.Drawing.Size(50, 17);
                    this.timerange.TabIndex = 12;
                    this.timerange.Text = "Start:";
                    this.timerange.UseVisualStyleBackColor = true;
                    // 
                    // submitRptOptionsBtn
                    // 
                    this.submitRptOptionsBtn.Location = new System.Drawing.Point(932, 15);
                    this.submitRptOptionsBtn.Name = "submitRptOptionsBtn";
                    this.submitRptOptionsBtn.Size = new System.Drawing.Size(63, 24);
                    this.submitRptOptionsBtn.TabIndex = 31;
                    this.submitRptOptionsBtn.Text = "Display";
                    this.submitRptOptionsBtn.UseVisualStyleBackColor = true;
                    this.submitRptOptionsBtn.Click += new System.EventHandler(this.submitRptOptionsBtn_Click);
                    // 
                    // columnsGroup
                    // 
                    this.columnsGroup.Controls.Add(this.btnCallTypesSelect);
                    this.columnsGroup.Controls.Add(this.columnsGroupList);
                    this.columnsGroup.Location = new System.Drawing.Point(452, 7);
                    this.columnsGroup.Name = "columnsGroup";
                    this.columnsGroup.Size = new System.Drawing.Size(286, 168);
                    this.columnsGroup.TabIndex = 30;
                    this.columnsGroup.TabStop = false;
                    this.columnsGroup.Text = "Service Groups";
                    // 
                    // columnsGroupList
                    // 
                    this.columnsGroupList.CheckOnClick = true;
                    this.columnsGroupList.FormattingEnabled = true;
                    this.columnsGroupList.Location = new System.Drawing.Point(6, 21);
                    this.columnsGroupList.Name = "columnsGroupList";
                    this.columnsGroupList.Size = new System.Drawing.Size(274, 139);
                    this.columnsGroupList.TabIndex = 15;
                    this.columnsGroupList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.columnsGroupList_KeyDown);
                    this.columnsGroupList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.columnsGroupList_KeyUp);
                    this.columnsGroupList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.columnsGroupList_MouseDown);
                    this.columnsGroupList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.columnsGroupList_MouseUp);
                    // 
                    // dateSelectGroup
                    // 
                    this.dateSelectGroup.Controls.Add(this.currentCombo);
                    this.dateSelectGroup.Controls.Add(this.currentDateSel);
                    this.dateSelectGroup.Controls.Add(this.lastN);
                    this.dateSelectGroup.Controls.Add(this.allAvailable);
                    this.dateSelectGroup.Controls.Add(this.enddate);
                    this.dateSelectGroup.Controls.Add(this.endLabel);
                    this.dateSelectGroup.Controls.Add(this.startDate);
                    this.dateSelectGroup.Controls.Add(this.nUnits);
                    this.dateSelectGroup.Controls.Add(this.nDaysWeeksMonths);
                    this.dateSelectGroup.Controls.Add(this.dateRange);
                    this.dateSelectGroup.Location = new System.Drawing.Point(3, 7);
                    this.dateSelectGroup.Name = "dateSelectGroup";
                    this.dateSelectGroup.Size = new System.Drawing.Size(155, 168);
                    this.dateSelectGroup.TabIndex = 28;
                    this.dateSelectGroup.TabStop = false;
                    this.dateSelectGroup.Text = "Date Selection";
                    // 
                    // currentCombo
                    // 
                    this.currentCombo.FormattingEnabled = true;
                    this.currentCombo.Items.AddRange(new object[] {
            "Day",
            "Week",
            "Month",
            "Year"});
                    this.currentCombo.Location = new System.Drawing.Point(80, 53);
                    this.currentCombo.Name = "currentCombo";
                    this.currentCombo.Size = new System.Drawing.Size(64, 21);
                    this.currentCombo.TabIndex = 8;
                    // 
                    // currentDateSel
                    // 
                    this.currentDateSel.AutoSize = true;
                    this.currentDateSel.Location = new System.Drawing.Point(8, 53);
                    this.currentDateSel.Name = "currentDateSel";
                    this.currentDateSel.Size = new System.Drawing.Size(59, 17);
                    this.currentDateSel.TabIndex = 7;
                    this.currentDateSel.TabStop = true;
                    this.currentDateSel.Text = "Current";
                    this.currentDateSel.UseVisualStyleBackColor = true;
                    // 
                    // lastN
                    // 
                    this.lastN.AutoSize = true;
                    this.lastN.Location = new System.Drawing.Point(8, 84);
                    this.lastN.Name = "lastN";
                    this.lastN.Size = new System.Drawing.Size(45, 17);
                    this.lastN.TabIndex = 6;
                    this.lastN.Text = "Last";
                    this.lastN.UseVisualStyleBackColor = true;
                    // 
                    // allAvailable
                    // 
                    this.allAvailable.AutoSize = true;
                    this.allAvailable.Location = new System.Drawing.Point(8, 26);
                    this.allAvailable.Name = "allAvailable";
                    this.allAvailable.Size = new System.Drawing.Size(82, 17);
                    this.allAvailable.TabIndex = 5;
                    this.allAvailable.Text = "All Available";
                    this.allAvailable.UseVisualStyleBackColor = true;
                    // 
                    // enddate
                    // 
                    this.enddate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    this.enddate.CustomFormat = "M/d/yyyy";
                    this.enddate.Location = new System.Drawing.Point(58, 135);
                    this.enddate.Name = "enddate";
                    this.enddate.Size = new System.Drawing.Size(86, 20);
                    this.enddate.TabIndex = 4;
                    this.enddate.Value = new System.DateTime(2006, 5, 1, 0, 0, 0, 0);
                    // 
                    // endLabel
                    // 
                    this.endLabel.AutoSize = true;
                    this.endLabel.Location = new System.Drawing.Point(24, 138);
                    this.endLabel.Name = "endLabel";
                    this.endLabel.Size = new System.Drawing.Size(29, 13);
                    this.endLabel.TabIndex = 3;
                    this.endLabel.Text = "End:";
                    // 
                    // startDate
                    // 
                    this.startDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    this.startDate.CustomFormat = "M/d/yyyy";
                    this.startDate.Location = new System.Drawing.Point(58, 112);
                    this.startDate.Name = "startDate";
                    this.startDate.Size = new System.Drawing.Size(86, 20);
                    this.startDate.TabIndex = 2;
                    this.startDate.Value = new System.DateTime(2006, 5, 1, 0, 0, 0, 0);
                    // 
                    // nUnits
                    // 
                    this.nUnits.FormattingEnabled = true;
                    this.nUnits.Items.AddRange(new object[] {
            "Day(s)",
            "Week(s)",
            "Month(s)"});
                    this.nUnits.Location = new System.Drawing.Point(80, 83);
                    this.nUnits.Name = "nUnits";
                    this.nUnits.Size = new System.Drawing.Size(64, 21);
                    this.nUnits.TabIndex = 1;
                    // 
                    // nDaysWeeksMonths
                    // 
                    this.nDaysWeeksMonths.Location = new System.Drawing.Point(54, 83);
                    this.nDaysWeeksMonths.Name = "nDaysWeeksMonths";
                    this.nDaysWeeksMonths.Size = new System.Drawing.Size(19, 20);
                    this.nDaysWeeksMonths.TabIndex = 0;
                    this.nDaysWeeksMonths.Text = "1";
                    this.nDaysWeeksMonths.TextChanged += new System.EventHandler(this.nDaysWeeksMonths_TextChanged);
                    // 
                    // dateRange
                    // 
                    this.dateRange.AutoSize = true;
                    this.dateRange.Location = new System.Drawing.Point(8, 115);
                    this.dateRange.Name = "dateRange";
                    this.dateRange.Size = new System.Drawing.Size(50, 17);
                    this.dateRange.TabIndex = 3;
                    this.dateRange.Text = "Start:";
                    this.dateRange.UseVisualStyleBackColor = true;
                    // 
                    // detailGroup
                    // 
                    this.detailGroup.Controls.Add(this.hideDetails);
                    this.detailGroup.Controls.Add(this.numberOfLevels);
                    this.detailGroup.Controls.Add(this.OrgLevelLabel1);
                    this.detailGroup.Controls.Add(this.weekMonthCombo);
                    this.detailGroup.Controls.Add(this.showWeekMonthTotal);
                    this.detailGroup.Controls.Add(this.showDayTotal);
                    this.detailGroup.Controls.Add(this.showHour);
                    this.detailGroup.Controls.Add(this.showQtrHour);
                    this.detailGroup.Controls.Add(this.OrgLevelLabel2);
                    this.detailGroup.Location = new System.Drawing.Point(325, 7);
                    this.detailGroup.Name = "detailGroup";
                    this.detailGroup.Size = new System.Drawing.Size(121, 168);
                    this.detailGroup.TabIndex = 29;
                    this.detailGroup.TabStop = false;
                    this.detailGroup.Text = "Report Detail";
                    // 
                    // hideDetails
                    // 
                    this.hideDetails.AutoSize = true;
                    this.hideDetails.Location = new System.Drawing.Point(7, 99);
                    this.hideDetails.Name = "hideDetails";
                    this.hideDetails.Size = new System.Drawing.Size(83, 17);
                    this.hideDetails.TabIndex = 25;
                    this.hideDetails.Text = "Hide Details";
                    this.hideDetails.UseVisualStyleBackColor = true;
                    // 
                    // numberOfLevels
                    // 
                    this.numberOfLevels.FormattingEnabled = true;
                    this.numberOfLevels.Items.AddRange(new object[] {
            "Max",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
                    this.numberOfLevels.Location = new System.Drawing.Point(62, 139);
                    this.numberOfLevels.Name = "numberOfLevels";
                    this.numberOfLevels.Size = new System.Drawing.Size(51, 21);
                    this.numberOfLevels.TabIndex = 18;
                    // 
                    // OrgLevelLabel1
                    // 
                    this.OrgLevelLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.OrgLevelLabel1.Location = new System.Drawing.Point(4, 121);
                    this.OrgLevelLabel1.Name = "OrgLevelLabel1";
                    this.OrgLevelLabel1.Size = new System.Drawing.Size(90, 17);
                    this.OrgLevelLabel1.TabIndex = 24;
                    this.OrgLevelLabel1.Text = "Organization";
                    // 
                    // weekMonthCombo
                    // 
                    this.weekMonthCombo.FormattingEnabled = true;
                    this.weekMonthCombo.Items.AddRange(new object[] {
            "Week Totals",
            "Month Totals"});
                    this.weekMonthCombo.Location = new System.Drawing.Point(28, 77);
                    this.weekMonthCombo.Name = "weekMonthCombo";
                    this.weekMonthCombo.Size = new System.Drawing.Size(85, 21);
                    this.weekMonthCombo.TabIndex = 23;
                    // 
                    // showWeekMonthTotal
                    // 
                    this.showWeekMonthTotal.AutoSize = true;
                    this.showWeekMonthTotal.Location = new System.Drawing.Point(7, 81);
                    this.showWeekMonthTotal.Name = "showWeekMonthTotal";
                    this.showWeekMonthTotal.Size = new System.Drawing.Size(15, 14);
                    this.showWeekMonthTotal.TabIndex = 22;
                    this.showWeekMonthTotal.UseVisualStyleBackColor = true;
                    // 
                    // showDayTotal
                    // 
                    this.showDayTotal.AutoSize = true;
                    this.showDayTotal.Location = new System.Drawing.Point(7, 60);
                    this.showDayTotal.Name = "showDayTotal";
                    this.showDayTotal.Size = new System.Drawing.Size(72, 17);
                    this.showDayTotal.TabIndex = 21;
                    this.showDayTotal.Text = "Day Total";
                    this.showDayTotal.UseVisualStyleBackColor = true;
                    // 
                    // showHour
                    // 
                    this.showHour.AutoSize = true;
                    this.showHour.Location = new System.Drawing.Point(7, 39);
                    this.showHour.Name = "showHour";
                    this.showHour.Size = new System.Drawing.Size(49, 17);
                    this.showHour.TabIndex = 20;
                    this.showHour.Text = "Hour";
                    this.showHour.UseVisualStyleBackColor = true;
                    // 
                    // showQtrHour
                    // 
                    this.showQtrHour.AutoSize = true;
                    this.showQtrHour.Location = new System.Drawing.Point(7, 18);
                    this.showQtrHour.Name = "showQtrHour";
                    this.showQtrHour.Size = new System.Drawing.Size(87, 17);
                    this.showQtrHour.TabIndex = 19;
                    this.showQtrHour.Text = "Quarter Hour";
                    this.showQtrHour.UseVisualStyleBackColor = true;
                    // 
                    // OrgLevelLabel2
                    // 
                    this.OrgLevelLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.OrgLevelLabel2.Location = new System.Drawing.Point(4, 139);
                    this.OrgLevelLabel2.Name = "OrgLevelLabel2";
                    this.OrgLevelLabel2.Size = new System.Drawing.Size(52, 20);
                    this.OrgLevelLabel2.TabIndex = 17;
                    this.OrgLevelLabel2.Text = "Levels:";
                    // 
                    // pnlCriteria
                    // 
                    this.pnlCriteria.Controls.Add(this.groupFormatting);
                    this.pnlCriteria.Controls.Add(this.dateSelectGroup);
                    this.pnlCriteria.Controls.Add(this.criteriaOptionGroupBox);
                    this.pnlCriteria.Controls.Add(this.detailGroup);
                    this.pnlCriteria.Controls.Add(this.daysAndHours);
                    this.pnlCriteria.Controls.Add(this.columnsGroup);
                    this.pnlCriteria.Controls.Add(this.submitRptOptionsBtn);
                    this.pnlCriteria.Controls.Add(this.dataGroups);
                    this.pnlCriteria.Location = new System.Drawing.Point(3, 3);
                    this.pnlCriteria.Margin = new System.Windows.Forms.Padding(0);
                    this.pnlCriteria.Name = "pnlCriteria";
                    this.pnlCriteria.Size = new System.Drawing.Size(1127, 185);
                    this.pnlCriteria.TabIndex = 1;
                    // 
                    // groupFormatting
                    // 
                    this.groupFormatting.Controls.Add(this.cboFormatTimeInState);
                    this.groupFormatting.Controls.Add(this.lblFormatTimeInState);
                    this.groupFormatting.Location = new System.Drawing.Point(744, 100);
                    this.groupFormatting.Name = "groupFormatting";
                    this.groupFormatting.Size = new System.Drawing.Size(176, 75);
                    this.groupFormatting.TabIndex = 35;
                    this.groupFormatting.TabStop = false;
                    this.groupFormatting.Text = "Formatting";
                    // 
                    // cboFormatTimeInState
                    // 
                    this.cboFormatTimeInState.FormattingEnabled = true;
                    this.cboFormatTimeInState.Items.AddRange(new object[] {
            "Hours: Mins: Secs",
            "Hours No Decimals",
            "Hours One Decimal",
            "Hours Two Decimals"});
                    this.cboFormatTimeInState.Location = new System.Drawing.Point(6, 37);
                    this.cboFormatTimeInState.Name = "cboFormatTimeInState";
                    this.cboFormatTimeInState.Size = new System.Drawing.Size(119, 21);
                    this.cboFormatTimeInState.TabIndex = 1;
                    // 
                    // lblFormatTimeInState
                    // 
                    this.lblFormatTimeInState.AutoSize = true;
                    this.lblFormatTimeInState.Location = new System.Drawing.Point(7, 22);
                    this.lblFormatTimeInState.Name = "lblFormatTimeInState";
                    this.lblFormatTimeInState.Size = new System.Drawing.Size(84, 13);
                    this.lblFormatTimeInState.TabIndex = 0;
                    this.lblFormatTimeInState.Text = "Time In State in:";
                    // 
                    // CriteriaView
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    this.AutoSize = true;
                    this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                    this.Controls.Add(this.pnlCriteria);
                    this.Name = "CriteriaView";
                    this.Size = new System.Drawing.Size(1130, 188);
                    this.dataGroups.ResumeLayout(false);
                    this.criteriaOptionGroupBox.ResumeLayout(false);
                    this.criteriaOptionGroupBox.PerformLayout();
                    this.daysAndHours.ResumeLayout(false);
                    this.daysAndHours.PerformLayout();
                    this.columnsGroup.ResumeLayout(false);
                    this.dateSelectGroup.ResumeLayout(false);
                    this.dateSelectGroup.PerformLayout();
                    this.detailGroup.ResumeLayout(false);
                    this.detailGroup.PerformLayout();
                    this.pnlCriteria.ResumeLayout(false);
                    this.groupFormatting.ResumeLayout(false);
                    this.groupFormatting.PerformLayout();
                    this.ResumeLayout(false);
                }
		#endregion

                /// <summary>
                /// Designer component container. InitializeComponent never assigns it, so Dispose
                /// finds it null.
                /// </summary>
                private System.ComponentModel.IContainer components = null;
                private System.Windows.Forms.GroupBox dataGroups;
                /// <summary>
                /// Right checked list: data group names for performance reports, or category or
                /// wrap-up code names for activity and life-of-call reports. For those reports row
                /// 0 is the all row that the category handlers reconcile.
                /// </summary>
                private System.Windows.Forms.CheckedListBox dataGroupsList;
                private System.Windows.Forms.GroupBox criteriaOptionGroupBox;
                private System.Windows.Forms.Label saveAsLabel;
                private System.Windows.Forms.RadioButton everyoneRadio;
                private System.Windows.Forms.TextBox criteriaNameText;
                private System.Windows.Forms.RadioButton youRadio;
                private System.Windows.Forms.Button saveCriteriaBtn;
                private System.Windows.Forms.Label AvailableToLabel;
                private System.Windows.Forms.GroupBox daysAndHours;
                private System.Windows.Forms.DateTimePicker starttime;
                private System.Windows.Forms.RadioButton hoursRadio;
                private System.Windows.Forms.DateTimePicker endtime;
                private System.Windows.Forms.ComboBox daysPrimaryNon;
                private System.Windows.Forms.ComboBox hoursCombo;
                private System.Windows.Forms.Label daysLabel;
                private System.Windows.Forms.Label label1;
                private System.Windows.Forms.Label hoursLabel;
                private System.Windows.Forms.RadioButton timerange;
                private System.Windows.Forms.Button submitRptOptionsBtn;
                private System.Windows.Forms.GroupBox columnsGroup;
                /// <summary>
                /// Left checked list: ColumnGroupItems for performance reports, activities with
                /// Clear and All at rows 0 and 1 for activity reports, and call-type items with
                /// their option rows for the call-types report.
                /// </summary>
                private System.Windows.Forms.CheckedListBox columnsGroupList;
                private System.Windows.Forms.GroupBox dateSelectGroup;
                private System.Windows.Forms.DateTimePicker enddate;
                private System.Windows.Forms.Label endLabel;
                private System.Windows.Forms.DateTimePicker startDate;
                private System.Windows.Forms.ComboBox nUnits;
                /// <summary>
                /// Count for the Last choice. Its TextChanged handler keeps the text numeric.
                /// </summary>
                private System.Windows.Forms.TextBox nDaysWeeksMonths;
                private System.Windows.Forms.RadioButton dateRange;
                private System.Windows.Forms.GroupBox detailGroup;
                /// <summary>
                /// Index 0 is Max and is stored as level 6, and indexes 1 to 6 store their own
                /// number.
                /// </summary>
                private System.Windows.Forms.ComboBox numberOfLevels;
                private System.Windows.Forms.Label OrgLevelLabel2;
                private System.Windows.Forms.RadioButton lastN;
                private System.Windows.Forms.RadioButton allAvailable;
                private System.Windows.Forms.ComboBox weekMonthCombo;
                private System.Windows.Forms.CheckBox showWeekMonthTotal;
                private System.Windows.Forms.CheckBox showDayTotal;
                private System.Windows.Forms.CheckBox showHour;
                private System.Windows.Forms.CheckBox showQtrHour;
                private System.Windows.Forms.Panel pnlCriteria;
                private System.Windows.Forms.ComboBox currentCombo;
                private System.Windows.Forms.RadioButton currentDateSel;
                private System.Windows.Forms.Label OrgLevelLabel1;
                private System.Windows.Forms.GroupBox groupFormatting;
                private System.Windows.Forms.Label lblFormatTimeInState;
                private System.Windows.Forms.ComboBox cboFormatTimeInState;
                private System.Windows.Forms.CheckBox hideDetails;
                private System.Windows.Forms.Button btnCallTypesSelect;
        }
}
