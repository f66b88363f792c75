using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using Infragistics.Documents.Reports.Report.Section;


using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;

using Peltaro.OnTraQReportInterface;
using static Peltaro.OnTraQReportInterface.Criteria;

using System.Management;
using DrameTix;



namespace Peltaro.OnTraqReportViewer.Views
{
  /// <summary>
  /// View for grid reports.
  /// </summary>
  public partial class ReportView : ReportAndChartViewBase, IUIElementCreationFilter, IUIElementDrawFilter
  {
    /// <summary>
    /// Displays multiple data levels in grid 
    /// </summary>
    /// <param name="reloading">True when the report is being reloaded</param>
    private void displayMultiLevelReport(bool reloading)
    {
      if (dataSource == null)
      {
        return;
      }

      theReportGrid.DataSource = dataSource;
      theReportGrid.DataBind();

      // Both flags stay set through binding and formatting so that the position-changed handlers
      // do not treat layout changes made by the program as user moves to copy to every band.
      bColumnResizeInProgress = true;
      bProgramGroupResizeInProgress = true;

      // Taken before ResetBands; the loop below then indexes Bands by this count.
      int iMaxBands = theReportGrid.DisplayLayout.Bands.Count;
      theReportGrid.DisplayLayout.ResetBands();

      //setting band's column hidden
      for (int i = 0; i < iMaxBands; i++)
      {
        SetBandBackColor(i);

        foreach (UltraGridColumn col in theReportGrid.DisplayLayout.Bands[i].Columns)
        {
          // Key columns, detail, start time and raw-seconds columns are bound only for internal
          // use and are hidden on every band.
          if (col.Key.EndsWith("ID"))
          {
            col.Hidden = true;
          }
          else if ((col.Key == sDetail) || (col.Key == "StartDateTime") || (col.Key == sDataSeconds))
          {
            col.Hidden = true;
          }
        }
      }   

      //Format grid columns and groups
      SetGridColumnFormatting(reloading);

      //Set grid defaults
      SetBandDefaults();

      // Cleared only after formatting and defaults are in place, so from here on only user moves
      // are copied across bands.
      bColumnResizeInProgress = false;
      bProgramGroupResizeInProgress = false;

      theReportGrid.Refresh();
    }
    
    /// <summary>
    /// Builds the report grid.  Adds the non-column display groups and column headers,
    /// setting the grouping structure, width, color, and other properties.
    /// </summary>
    /// <param name="currBand">Current UltraGridBand</param>
    /// <param name="cgd">column group description</param>
    /// <param name="groupColumnSettingsList">Collection of the group setting from user prefs</param>

    private void BuildReportGrid(UltraGridBand currBand, BaseReportLayout.ColumnGroupDesc cgd, List<Group> groupColumnSettingsList)
    {
      BaseReportLayout reportLayout = GetReportData();

      if (reportLayout != null)
      {
        foreach (BaseReportLayout.DataGroupItem currDg in reportLayout.DataGroupItemList)
        {
          if (m_criteriaView.DataGroupInReport(currDg.Name))
          {
            // The key is the column-group name plus the data-group suffix; AddNewlySelectedColumns
            // and the hide logic build the same key and rely on it matching.
            string sKey = cgd.ColumnGroupName + currDg.GridGroupKeySuffix;
            string groupCaption = "--" + cgd.ColumnGroupName + currDg.GridGroupCaptionSuffix;
            //Add the group and create the base group captions
            UltraGridGroup newGroup = currBand.Groups.Add(sKey, groupCaption);

            string sColumnPrefix = GetColPrefix(cgd, currDg);

            //Check if any of the groups were previously modified.
            if (groupColumnSettingsList != null)
            {
              // Saved preferences decide which columns the group holds and their widths; a saved
              // column that no longer exists in the band throws and is skipped.
              foreach (Group g in groupColumnSettingsList)
              {
                if (g.Name == cgd.ColumnGroupName + currDg.GridGroupKeySuffix)
                {
                  foreach (Group.Column c in g.Columns)
                  {
                    try
                    {
                      newGroup.Columns.Add(currBand.Columns[c.Name]);
                      newGroup.Columns[c.Name].Width = c.Width;
                    }
                    catch (Exception)
                    {
                      //Default Column was removed from ReportTemplate.xml file or a change in Stored Proc
                    }
                  }
                }
              }//end foreach

              //Now add the columns that are valid by ColumnGroup and by ACD
              if (currDg.DataGroupColItemList != null)
              {
                // Header styling, tooltip and ACD hiding are applied only to columns that the
                // saved settings placed into newGroup; others throw on lookup and are skipped.
                foreach (BaseReportLayout.DataGroupItem.DataGroupColumn currCol in currDg.DataGroupColItemList)
                {
                  try
                  {
                    //used for status, profile, shift change columns
                    if (currCol.IsValidForColumnGroup(cgd.ColumnGroupId))
                    {
                      newGroup.Columns[sColumnPrefix + currCol.Name].Header.Appearance.BackColor = currCol.ItemBackColor;
                      newGroup.Columns[sColumnPrefix + currCol.Name].Header.ToolTipText = currCol.ToolTipText;

                      if (!currCol.IsValidForAcdSystem)
                      {
                        newGroup.Columns[sColumnPrefix + currCol.Name].Hidden = true;
                      }

                      if (currCol.ItemCaption.Contains("\n"))
                      {
                        newGroup.Columns[sColumnPrefix + currCol.Name].Header.Caption = currCol.ItemCaption;
                      }
                      else
                      {
                        // A one-line caption is padded with a blank line above and below so its
                        // header has the same three-line height as captions that already contain a
                        // line break.
                        newGroup.Columns[sColumnPrefix + currCol.Name].Header.Caption = " \n" + currCol.ItemCaption + "\n ";
                      }
                    }
                  }
                  catch (Exception)
                  {
                    //Default Column was removed from ReportTemplate.xml file or a change in Stored Proc
                  }
                }//end foreach
              }
            }//end if Previous modifications
            // Group header styling is applied even when there are no saved settings, in which case
            // the group is left with no columns.
            newGroup.Header.Appearance.BackColor = currDg.ItemBackColor;
            newGroup.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
            newGroup.Header.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            newGroup.Header.Appearance.TextHAlign = HAlign.Center;
          }
        }//end foreach
      }
    }

    /// <summary>
    /// Used when displaying single-band reports.
    /// </summary>
    /// <param name="reloading"></param>
    private void displaySingleLevelReport(bool reloading)
    {
      if (dataSource == null)
      {
        return;
      }

      theReportGrid.DataSource = dataSource;
      theReportGrid.DataBind();

      bColumnResizeInProgress = true;
      bProgramGroupResizeInProgress = true;

      int iMaxBands = theReportGrid.DisplayLayout.Bands.Count;

      //setting grid display layout.
      theReportGrid.DisplayLayout.ResetBands();

      // Audit and RE reports use the brown level-one row colour and, in SetBandDefaults, are not
      // expanded.
      if (report_type == RptViewerTypes.CriteriaTypes.ReportType.AUDIT || report_type == RptViewerTypes.CriteriaTypes.ReportType.RE_REPORT)
      {
        theReportGrid.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = ReportColors.LEVEL1_BACKCOLOR_BROWN;
      }

      //Format Grid Columns and Groups before expanding Rows to better adjust the width.
      SetGridColumnFormatting(reloading);

      //Set grid defaults
      SetBandDefaults();

      bColumnResizeInProgress = false;
      bProgramGroupResizeInProgress = false;

      theReportGrid.Refresh();
    }

    /// <summary>
    /// Function to target and edit grid based setup
    /// after it has been created or loaded from a previous setting
    /// </summary>
    private void SetBandDefaults()
    {
      //Disallow group moving on all but the first Band
      //makes sure bands stay in sync with column and group movement
      int iMaxBands = theReportGrid.DisplayLayout.Bands.Count;
      // Starts at 1: only band 0 allows group moves, and AfterGroupPosChanged copies each move to
      // the other bands so they stay in step.
      for (int i = 1; i < iMaxBands; i++)
      {
        theReportGrid.DisplayLayout.Bands[i].Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
      }

      //This expands all the rows unless it is the Audit or RE type of report
      if (report_type != RptViewerTypes.CriteriaTypes.ReportType.RE_REPORT &&
        report_type != RptViewerTypes.CriteriaTypes.ReportType.AUDIT)
      {
        foreach (UltraGridRow theGridRow in theReportGrid.Rows)
        {
          theGridRow.Expanded = true;
        }
      }
    }

    /// <summary>
    /// Used to add new columns to be displayed after criteria change... meaning columns were checked.
    /// </summary>
    private void AddNewlySelectedColumns(bool reloading)
    {
      if ((m_criteriaView.CriteriaObject.ColumnGroupList != null) && (m_criteriaView.CriteriaObject.DataGroupList != null))
      {
        foreach (ColumnGroupItem currCol in m_criteriaView.CriteriaObject.ColumnGroupList)
        {
          if (currCol.Checked)
          {
            foreach (DataGroupItem currDg in m_criteriaView.CriteriaObject.DataGroupList)
            {
              if (currDg.Checked)
              {
                AddNewlySelectedColumns(currCol, currDg, reloading);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Used to add a new column that was not part of the current settings.
    /// </summary>
    /// <param name="col_grp"></param>
    /// <param name="data_grp"></param>
    private void AddNewlySelectedColumns(ColumnGroupItem col_grp, DataGroupItem data_grp, bool reloading)
    {
      string sGroupKey = null;
      BaseReportLayout.DataGroupItem tDataGroupItem = null;
      string sColumnPrefix = null;

      try
      {
        BaseReportLayout reportLayout = GetReportData();

        if (reportLayout != null)
        {
          foreach (BaseReportLayout.ColumnGroupDesc currColGrp in reportLayout.ColumnGroupList)
          {
            if (currColGrp.ColumnGroupName == col_grp.Name)
            {
              foreach (BaseReportLayout.DataGroupItem currData in reportLayout.DataGroupItemList)
              {
                if (currData.Name == data_grp.Name)
                {
                  sGroupKey = col_grp.Name + currData.GridGroupKeySuffix;
                  tDataGroupItem = currData;
                  sColumnPrefix = GetColPrefix(currColGrp, currData);
                  break;
                }
              }
            }
          }
        }

        // sGroupKey stays null when the checked column group or data group is not in the report
        // layout, and then nothing is added.
        if (sGroupKey != null)
        {
          int iMaxBands = ReportGrid.DisplayLayout.Bands.Count;

          for (int band = 0; band < iMaxBands; band++)
          {
            Group hideGroup = null;

            //if previous changes exists.
            if (m_criteriaView.CriteriaObject.GroupColumnSettingsList != null)
            {
              foreach (Group g in m_criteriaView.CriteriaObject.GroupColumnSettingsList)
              {
                if (g.Band == band && sGroupKey == g.Name)
                {
                  hideGroup = g;
                  break;
                }
              }
            }
            else
            {
              // When no settings list exists yet, one is created here so the first band adds its
              // new group to it; later bands then search that list.
              m_criteriaView.CriteriaObject.GroupColumnSettingsList = new List<Group>(12);
            }

            //If a hidden Group does not exist then create one
            if (hideGroup == null)
            {
              hideGroup = new Group();
              hideGroup.Name = sGroupKey;
              hideGroup.Band = band;
              hideGroup.Columns = new List<Group.Column>(5);
              m_criteriaView.CriteriaObject.GroupColumnSettingsList.Add(hideGroup);

              Dictionary<string, bool> columnHidden = null;
              // During a reload, the hidden state for each column is remembered per group key, so
              // the choices made on the first band carry over to later bands and reloads.
              if (reloading && !RememberColumnsHiddenInGroup.TryGetValue(sGroupKey, out columnHidden))
              {
                columnHidden = new Dictionary<string, bool>();
                RememberColumnsHiddenInGroup.Add(sGroupKey, columnHidden);
              }

              //Complete display list from datagroup
              if (tDataGroupItem.DataGroupColItemList != null)
              {
                foreach (BaseReportLayout.DataGroupItem.DataGroupColumn currCol in tDataGroupItem.DataGroupColItemList)
                {
                  if (currCol.IsValidForColumnGroup(col_grp.ID))
                  {
                    Group.Column column = new Group.Column();
                    column.Name = sColumnPrefix + currCol.Name;
                    if (!currCol.IsValidForAcdSystem)
                    {
                      column.Hidden = true;
                    }
                    column.PosInGrp = hideGroup.Columns.Count;
                    column.Width = currCol.ItemWidth;
                    hideGroup.Columns.Add(column);

                    //Remember for later config.
                    if (reloading && columnHidden != null)
                    {
                      bool hidden = false;
                      if (columnHidden.TryGetValue(column.Name, out hidden))
                      {
                        column.Hidden = hidden;
                      }
                      else
                      {
                        // A column seen for the first time is shown only if it is a default column
                        // and is valid for the ACD system.
                        column.Hidden = !currCol.DefaultCol || !currCol.IsValidForAcdSystem;
                        columnHidden.Add(column.Name, column.Hidden);
                      }
                    }
                  }
                }
              }
            }
            else
            {
              //A group exists, so check that all the columns are listed. If not then Add them to the group..
              //They are inserted in the same order they are listed in the datagroup.

              int iColPos = 0;
              // iColPos counts only columns valid for this column group, so a missing column is
              // inserted at its layout-order position among them; its PosInGrp still records the
              // count before the insert.
              foreach (BaseReportLayout.DataGroupItem.DataGroupColumn currCol in tDataGroupItem.DataGroupColItemList)
              {
                //used for status, profile, shift change columns
                if (currCol.IsValidForColumnGroup(col_grp.ID))
                {
                  bool found = false;
                  //Search if the column already exists, ignore it... otherwise add it. at the position that should have been originally checked..
                  foreach (Group.Column column in hideGroup.Columns)
                  {
                    if (column.Name == sColumnPrefix + currCol.Name)
                    {
                      if (!currCol.IsValidForAcdSystem)
                      {
                        column.Hidden = true;
                      }
                      found = true;
                      break;
                    }
                  }

                  if (!found)
                  {
                    Group.Column column = new Group.Column();
                    column.Name = sColumnPrefix + currCol.Name;
                    column.PosInGrp = hideGroup.Columns.Count;
                    column.Width = currCol.ItemWidth;
                    // A column that is new to an existing saved group follows the same default
                    // rule, so new non-default columns do not suddenly show.
                    column.Hidden = !currCol.DefaultCol || !currCol.IsValidForAcdSystem; //Keep the column hidden
                    hideGroup.Columns.Insert(iColPos, column);
                  }
                  iColPos++;
                }
              } //end foreach datagroup
            } //end if hide group exists
          } //end for all bands
        } //end if sGroupKey = null
      }
      catch (Exception e)
      {
        GenerateMessage("AddNewlySelectedColumns", e);
      }
    }

    /// <summary>
    /// If uncheked persisted Groups are applied, then those non-default groups have to be hidden.
    /// </summary>
    private void HideNonDefaultColBasedOnReportData()
    {
      try
      {
        BaseReportLayout reportLayout = GetReportData(); 
        string sGroupKey = string.Empty;

        if (reportLayout != null)
        {
          foreach (BaseReportLayout.ColumnGroupDesc currColGrp in reportLayout.ColumnGroupList)
          {
            if (m_criteriaView.ColumnGroupInReport(currColGrp.ColumnGroupName))
            {
              foreach (BaseReportLayout.DataGroupItem currData in reportLayout.DataGroupItemList)
              {
                foreach (BaseReportLayout.DataGroupItem.DataGroupColumn currCol in currData.DataGroupColItemList)
                {
                  string sColumnkey = GetColPrefix(currColGrp, currData) + currCol.Name;
                  
                  for (int i = 0, max = ReportGrid.DisplayLayout.Bands.Count; i < max; ++i)
                  {
                    foreach (UltraGridColumn gridCol in theReportGrid.DisplayLayout.Bands[i].Columns)
                    {
                      if (gridCol.Key == sColumnkey)
                      {
                        // Only the first column in each band with a matching key is updated;
                        // errors are swallowed, so a partial update can remain.
                        gridCol.Hidden = (!currCol.DefaultCol || !currCol.IsValidForAcdSystem);
                        break;
                      }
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

    #region WORKGROUP_E_LOGIN
    private void HideColumnsBasedOnPreviousColGrp()
    {
      if (report_type == RptViewerTypes.CriteriaTypes.ReportType.RE_LOGIN || report_type == RptViewerTypes.CriteriaTypes.ReportType.PRI_IDLE_REASON)
      {
        try
        {
          ArrayList orderedColumnGroupSettings = new ArrayList();

          foreach (object o in m_criteriaView.ColumnsGroupListCheckedItems)
          {
            orderedColumnGroupSettings.Add(o.ToString());
          }

          // At least two checked column groups are needed; the last one is taken as the total
          // group and the one before it as the source of the hidden states.
          if (orderedColumnGroupSettings.Count < 2)
          {
            return;
          }

          //orderedColumnGroupSettings should have at least 2 items indexed from 0 to (Count -1)
          int iTotalIdx = orderedColumnGroupSettings.Count - 2;
          int iLastIdx = orderedColumnGroupSettings.Count - 1;

          string sSecondToTotalColumnGroup = orderedColumnGroupSettings[iTotalIdx].ToString();
          string sTotalColumnGroup = orderedColumnGroupSettings[iLastIdx].ToString();

          List<Group> hideGroupColumns = new List<Group>();
          List<Group.Column> hideColumns = null;
          Group.Column hideColumn = null;
          Group hideGroup = null;

          List<Group> swapGroupColumn = new List<Group>();
          List<Group.Column> swapColumns = null;
          Group.Column swapColumn = null;
          Group swapGroup = null;

          BaseReportLayout reportLayout = GetReportData();

          // GetReportData is not null-checked here; a null layout throws and the outer catch ends
          // the method.
          if (reportLayout.ColumnGroupList.Count > 0 && reportLayout.DataGroupItemList.Count > 0)
          {
            //Use the first band to store the column it was one before.....
            foreach (BaseReportLayout.ColumnGroupDesc currColGrp in reportLayout.ColumnGroupList)
            {
              if (m_criteriaView.ColumnGroupInReport(currColGrp.ColumnGroupName) && currColGrp.ColumnGroupName == sSecondToTotalColumnGroup)
              {
                foreach (BaseReportLayout.DataGroupItem currData in reportLayout.DataGroupItemList)
                {
                  if (m_criteriaView.DataGroupInReport(currData.Name))
                  {
                    string sGroupKey = currColGrp.ColumnGroupName + currData.GridGroupKeySuffix;
                    string sGroupHeaderCaption = "--" + currColGrp.ColumnGroupName + currData.GridGroupCaptionSuffix;

                    UltraGridGroup theReportGroup = ReportGrid.DisplayLayout.Bands[0].Groups[sGroupKey];

                    string sColumnPrefix = GetColPrefix(currColGrp, currData);

                    hideGroup = new Group();
                    hideGroup.ID = currColGrp.ColumnGroupId;
                    hideGroup.Name = currData.GridGroupKeySuffix; //get only the SubGroup
                    hideGroup.Band = 0;
                    hideColumns = new List<Group.Column>();

                    //--Start SWAP
                    if (currColGrp.ColumnGroupId != 0/*Total*/)
                    {
                      swapGroup = new Group();
                      swapGroup.ID = currColGrp.ColumnGroupId;
                      swapGroup.Name = currData.GridGroupKeySuffix; //get only the SubGroup
                      swapGroup.Band = 0;
                      swapColumns = new List<Group.Column>();
                    }
                    //--End SWAP

                    if (currData.DataGroupColItemList != null)
                    {
                      foreach (BaseReportLayout.DataGroupItem.DataGroupColumn currCol in currData.DataGroupColItemList)
                      {
                        try
                        {
                          hideColumn = new Group.Column();
                          hideColumn.Name = currCol.Name;
                          //NOTE:
                          //Showing all the columns ensures that persisted preferences are properly interpreted.
                          //Columns were always created, so the reason for them not being visible is known.
                          //If they were hidden after a Check Change, then they should continue to be hidden, regardless of ACD season.  
                          hideColumn.Hidden = theReportGroup.Columns[sColumnPrefix + currCol.Name].Hidden;

                          hideColumns.Add(hideColumn);

                          //--Start SWAP
                          if (currColGrp.ColumnGroupId != 0 && currCol.ColContext != BaseReportLayout.DataGroupItem.ColContext.TOTAL_COL)
                          {
                            swapColumn = new Group.Column();
                            swapColumn.Name = currCol.Name;
                            // The column's current position in the source group is recorded; it is
                            // later used to reorder the total group to match.
                            swapColumn.PosInGrp = m_criteriaView.GetColPosInGridGrpByBandGroupAndColName(0, sGroupKey, sColumnPrefix + currCol.Name);
                            swapColumns.Add(swapColumn);
                          }
                          //--End SWAP
                        }
                        catch (Exception e)
                        {
                          string s = e.ToString() + " on: " + currCol.Name;
                        }
                      }//end foreach

                      if (currColGrp.ColumnGroupId != 0) swapGroup.Columns = swapColumns;
                      hideGroup.Columns = hideColumns;
                    }

                    if (currColGrp.ColumnGroupId != 0)
                    {
                      swapGroupColumn.Add(swapGroup);
                    }

                    hideGroupColumns.Add(hideGroup);
                  }//end if DG check
                }//end foreach data grp
                // Only the first matching column group is used.
                break;
              }
            }//end foreach CG

            //Use the first band to store the column it was one before.....
            foreach (BaseReportLayout.ColumnGroupDesc currColGrp in reportLayout.ColumnGroupList)
            {
              if (m_criteriaView.ColumnGroupInReport(currColGrp.ColumnGroupName) && currColGrp.ColumnGroupName == sTotalColumnGroup)
              {
                foreach (BaseReportLayout.DataGroupItem currData in reportLayout.DataGroupItemList)
                {
                  if (m_criteriaView.DataGroupInReport(currData.Name))
                  {
                    string sGroupKey = currColGrp.ColumnGroupName + currData.GridGroupKeySuffix;

                    UltraGridGroup theReportGroup = ReportGrid.DisplayLayout.Bands[0].Groups[sGroupKey];

                    string sColumnPrefix = GetColPrefix(currColGrp, currData);

                    // Keyed by column prefix, so each total group takes the copied hidden states
                    // and the reordering only once; if the key already exists the group is left as
                    // it is.
                    if (!RememberColumnsHiddenInGroup.ContainsKey(sColumnPrefix))
                    {
                      Dictionary<string, bool> hidden = new Dictionary<string, bool>();
                      RememberColumnsHiddenInGroup.Add(sColumnPrefix, hidden);

                      if (currData.DataGroupColItemList != null)
                      {
                        foreach (BaseReportLayout.DataGroupItem.DataGroupColumn currCol in currData.DataGroupColItemList)
                        {
                          try
                          {
                            //Total columns are only applied from the hide list when the previous column group is not Total
                            if (sSecondToTotalColumnGroup != "Total" || (currCol.ColContext != BaseReportLayout.DataGroupItem.ColContext.TOTAL_COL))
                            {
                              Group.Column newHiddenCol = GetColInHideListByName(hideGroupColumns, currData.GridGroupKeySuffix, currCol.Name);

                              if (newHiddenCol != null)
                              {
                                theReportGroup.Columns[sColumnPrefix + currCol.Name].Hidden = newHiddenCol.Hidden;
                                hidden.Add(newHiddenCol.Name, newHiddenCol.Hidden);
                              }
                            }

                            if (currCol.ColContext != BaseReportLayout.DataGroupItem.ColContext.TOTAL_COL && swapGroupColumn.Count > 0)
                            {
                              int iCurPosInGroup = m_criteriaView.GetColPosInGridGrpByBandGroupAndColName(0, sGroupKey, sColumnPrefix + currCol.Name);
                              int iSwapPosInGroup = GetColPosInSwapListByGrpAndColName(swapGroupColumn, currData.GridGroupKeySuffix, currCol.Name);

                              // When the total group's column is at a different position than in
                              // the source group, it swaps with whichever column held that
                              // position in the source, which brings the orders together one swap
                              // at a time.
                              if (iCurPosInGroup != iSwapPosInGroup)
                              {
                              
                                Group.Column SwapToCol = GetColInSwapListByPosition(swapGroupColumn, currData.GridGroupKeySuffix, iCurPosInGroup);
                                if (SwapToCol != null)
                                {
                                  this.ReportGrid.DisplayLayout.Bands[0].Columns[sColumnPrefix + currCol.Name].Swap(this.ReportGrid.DisplayLayout.Bands[0].Columns[sColumnPrefix + SwapToCol.Name]);
                                }
                              }
                            }
                          }
                          catch (Exception e)
                          {
                            string s = e.ToString() + " on: " + currCol.Name;
                          }
                        }//end foreach
                      }
                    }
                  }//end if DG check
                }//end foreach data grp
                break;
              }
            }//end foreach CG
          }
        }
        catch (Exception err)
        {
          string s = err.Message;
        }
      }
    }

    private int GetColPosInSwapListByGrpAndColName(List<Group> swap_groups_list, string GroupName, string ColumnName)
    {
      // Returns 0 when the group or column is not found, which cannot be told apart from a real
      // position of 0.
      int iReturnVal = 0;
      foreach (Group g in swap_groups_list)
      {
        if (g.Name == GroupName)
        {
          foreach (Group.Column c in g.Columns)
          {
            if (c.Name == ColumnName)
            {
              iReturnVal = c.PosInGrp;
              return iReturnVal;
            }
          }

          // Only the first group with a matching name is searched.
          break;
        }//end if GroupName
      }//end foreach

      return iReturnVal;
    }

    /// <summary>
    /// worker function to get a column name when a position is known in a gridgroup
    /// </summary>
    /// <param name="iBand">Grid Band</param>
    /// <param name="GroupName">Grid Group Name</param>
    /// <param name="i_pos">Column position in the group</param>
    /// <returns>Column Name</returns>
    public string GetColInGridGrpByPosition(int iBand, string GroupName, int i_pos)
    {
      bool bStillLooking = true;

      //NOTE: If Group is autogenerated it has a the pattern--GroupName--ExtraStuff---
      int iColPos = 0;
      string ColName = string.Empty;

      foreach (UltraGridGroup g in ReportGrid.DisplayLayout.Bands[iBand].Groups)
      {
        // bStillLooking becomes false once the column is found, which ends the outer loop; an empty string
        // is returned when there is no such group or position.
        if (!bStillLooking)
        {
          break;
        }

        if (g.Key == GroupName)
        {
          foreach (UltraGridColumn c in g.Columns)
          {
            if (iColPos == i_pos)
            {
              ColName = c.Key;
              bStillLooking = false;
              break;
            }

            iColPos++;
          }
        } //end if GroupName

        iColPos = 0;
      }  //end foreach

      return ColName;
    }

    /// <summary>
    /// finds a column in a hide list by the specified group and column names
    /// </summary>
    /// <remarks>
    /// NOTE: Since this was designed specifically to address the need of checking what
    /// columns related to the column group were to be hidden. This only affects band 0.
    /// </remarks>
    /// <param name="hide_groups_list">Groups List for column</param>
    /// <param name="GroupName">Grid Group to look in</param>
    /// <param name="ColumnName">Column Name</param>
    /// <returns>Column</returns>
    private Group.Column GetColInHideListByName(List<Group> hide_groups_list, string GroupName, string ColumnName)
    {
      Group.Column ReturnVal = null;

      foreach (Group g in hide_groups_list)
      {
        if (g.Name == GroupName)
        {
          foreach (Group.Column c in g.Columns)
          {
            if (c.Name == ColumnName)
            {
              ReturnVal = c;
              return ReturnVal;
            }
          }

          // Only the first group with a matching name is searched; null means the column was not
          // found.
          break;
        }//end if GroupName
      }//end foreach

      return ReturnVal;
    }

    private Group.Column GetColInSwapListByPosition(List<Group> swap_groups_list, string GroupName, int ColumnPosition)
    {
      Group.Column ReturnVal = null;
      foreach (Group g in swap_groups_list)
      {
        if (g.Name == GroupName)
        {
          foreach (Group.Column c in g.Columns)
          {
            if (c.PosInGrp == ColumnPosition)
            {
              ReturnVal = c;
              return ReturnVal;
            }
          }
          // Only the first group with a matching name is searched; null means no column has that
          // position.
          break;
        }//end if GroupName
      }//end foreach
      return ReturnVal;
    }

    #endregion WORKGROUP_E_LOGIN

    private void theReportGrid_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
    {
      // The grid raises this event again when the loop below sets positions and widths on the
      // other bands, and the display methods also set this flag while binding; this guard stops
      // that feedback from running the sync again.
      if (bColumnResizeInProgress)
      {
        return;
      }

      try
      {
        bColumnResizeInProgress = true;

        string sColKey = e.ColumnHeaders[0].Column.Key;

        int iMaxBands = theReportGrid.DisplayLayout.Bands.Count;
        // For a resize, this holds the new width of the column that was dragged, not a position;
        // it becomes the target width for that column in every band.
        int iNewWidth = e.ColumnHeaders[0].Column.Width;

        for (int i = 0; i < iMaxBands; i++)
        {
          // Looking the column up by key in every band assumes each band has a column with the
          // same key; if one is missing the exception ends the sync for the bands after it.
          UltraGridColumn ChangedCol = theReportGrid.DisplayLayout.Bands[i].Columns[sColKey];

          // A move or swap copies the dragged header's visible position to the same column in
          // every band, so all levels keep one column order.
          if (e.PosChanged == PosChanged.Moved || PosChanged.Swapped == e.PosChanged)
          {
            ChangedCol.Header.VisiblePosition = e.ColumnHeaders[0].VisiblePosition;
          }
          else if (PosChanged.Sized == e.PosChanged)
          {
            //Since Band 0 is the one being resized as a whole we need to adjust for different FirstColumn sizes across bands
            int iAdjustedSize = iNewWidth;

            if (ChangedCol.Key.Equals(sLevelName))
            {
              if (i == 0)
              {
                //also adjust how far the last band with data can go...
                for (int band = 0; band <= maxBandWithData; band++)
                {
                  // Band 0's first column spans the whole level area, so the width left for band N
                  // is the band-0 width minus (firstColWidthByBand[0] - firstColWidthByBand[N]).
                  // This clamp keeps every band up to maxBandWithData at 14 or more; e.g. widths
                  // 120 and 80 with a drag to 50 gives 50-40=10, so band 0 is forced to 14+40=54.
                  if ((iNewWidth - (firstColWidthByBand[0] - firstColWidthByBand[band])) < 14) //NOTE: since the split between bands is included 14 is used 30-14
                  {
                    iNewWidth = 14 + (firstColWidthByBand[0] - firstColWidthByBand[band]);
                    iAdjustedSize = iNewWidth;
                  }
                }
              }
              else
              {
                // Lower bands take band 0's width less their own first-column difference, so the
                // levels stay lined up on screen; a negative result is raised to 0 below.
                iAdjustedSize = iNewWidth - (firstColWidthByBand[0] - firstColWidthByBand[i]);
              }
            }

            if (iAdjustedSize < 0)
            {
              iAdjustedSize = 0;
            }

            if (ChangedCol.Width != iAdjustedSize)
            {
              ChangedCol.Width = iAdjustedSize;
            }
          }
        }
      }
      catch (Exception e2)
      {
        string s = e2.Message;
      }
      finally
      {
        // Cleared in finally so a failed sync does not leave later user moves ignored.
        bColumnResizeInProgress = false;
      }
    }

    private void theReportGrid_AfterGroupPosChanged(object sender, AfterGroupPosChangedEventArgs e)
    {
      // Setting group positions and widths on the other bands raises this event again; the flag
      // keeps that from recursing and keeps binding from firing the sync.
      if (bProgramGroupResizeInProgress)
      {
        return;
      }

      try
      {
        bProgramGroupResizeInProgress = true;

        string sChangedGroupKey = e.GroupHeaders[0].Group.Key;

        int iMaxBands = theReportGrid.DisplayLayout.Bands.Count;
        // The width is always read from band 0, since that is the band whose groups users can move
        // (see SetBandDefaults).
        int iNewWidth = theReportGrid.DisplayLayout.Bands[0].Groups[sChangedGroupKey].Width;

        for (int i = 0; i < iMaxBands; i++)
        {
          UltraGridGroup theChangedGroup = theReportGrid.DisplayLayout.Bands[i].Groups[sChangedGroupKey];

          if (e.PosChanged == PosChanged.Moved)
          {
            theChangedGroup.Header.VisiblePosition = e.GroupHeaders[0].VisiblePosition;
          }
          else if (PosChanged.Sized == e.PosChanged)
          {
            //Since Band 0 is the one being resized as a whole we need to adjust for different FirstColumn sizes across bands
            int iAdjustedSize = iNewWidth;

            if (sChangedGroupKey == "Level")
            {
              if (i == 0)
              {
                //also adjust how far the last band with data can go...
                for (int band = 0; band <= maxBandWithData; band++)
                {
                  // Same per-band clamp as for column resizing, but with a floor of 30 for the
                  // "Level" group; e.g. first widths 120 and 80 with a drag to 60 gives 60-40=20,
                  // so band 0 becomes 30+40=70.
                  if ((iNewWidth - (firstColWidthByBand[0] - firstColWidthByBand[band])) < 30)
                  {
                    iNewWidth = 30 + (firstColWidthByBand[0] - firstColWidthByBand[band]);
                    iAdjustedSize = iNewWidth;
                  }
                }
              }
              else
              {
                // Lower bands subtract their first-column difference from the band-0 group width;
                // the result is never allowed below 0.
                iAdjustedSize = iNewWidth - (firstColWidthByBand[0] - firstColWidthByBand[i]);
                if (iAdjustedSize < 0) { iAdjustedSize = 0; }
              }
            }

            if (theChangedGroup.Width != iAdjustedSize)
            {
              theChangedGroup.Width = iAdjustedSize;
            }
          }
        }
      }
      catch (Exception)
      {
      }
      finally
      {
        // Cleared in finally so later group moves are still synced after an error.
        bProgramGroupResizeInProgress = false;
      }
    }

    #region GROUPCONTROL
    private void theReportGrid_BeforeColPosChanged(object sender, Infragistics.Win.UltraWinGrid.BeforeColPosChangedEventArgs e)
    {
    }
    #endregion GROUPCONTROL
  }
}
