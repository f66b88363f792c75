/*
 * Builds the column layout of an agent performance report as three DataGroupItem groups: calls,
 * time per call and time in state. Each group is filled with DataGroupColumn entries and appended
 * to the inherited DataGroupItemList in that order. The constructor stores the ACD system type and
 * the result of SortCustomFieldDefList, then calls LoadDataGroupItems, which reads both. The ACD
 * system type sets the visibility flag passed to many columns. For OPENSCAPE_VOICE and OPSFF it
 * also swaps captions such as Non-ACD for Direct, Talk for Call In, Work for Wrap-Up, Idle for
 * Ready and Unavailable for Not Ready. Custom field definitions add extra time-in-state columns,
 * chosen by their agent state and display category.
 */
using System;
using System.Collections.Generic;

namespace Peltaro.OnTraqReportViewer.Common
{
  /// <summary>
  /// Layout for the agent performance report. The base class receives the ACD system type and
  /// exposes DataGroupItemList, which this class fills once during construction. Each
  /// DataGroupColumn is created from eight arguments: a key, a header color, a number, a caption, a
  /// visibility flag, a ColContext value, a second boolean and tooltip text. Some captions and
  /// tooltips are then reassigned for particular systems.
  /// </summary>
  public class AgentPerfReportLayout: BaseReportLayout
  {
    //*************************************************************************
    /// <summary>
    /// Creates an instance of the class
    /// </summary>
    /// <param name="acd_system">ACD system</param>
    /// <param name="custom_field_defs">List of custom field definitions</param>
    //*************************************************************************
    public AgentPerfReportLayout(DrameTix.AcdSystemType acd_system,
    List<CustomFieldDef> custom_field_defs):base(acd_system)
    {
      // The field is assigned before LoadDataGroupItems runs because every visibility flag and
      // caption swap in that method compares acd_system. If the call came first, all those checks
      // would see the field's earlier value instead of the system passed in here.
      this.acd_system= acd_system;

      //Sort the custom field defintiions before saving them.
      custom_field_def_list = SortCustomFieldDefList(custom_field_defs);

      // This call has to come last. LoadDataGroupItems reads acd_system and CustomFieldDefList,
      // and it adds custom columns in the order that list yields its definitions.
      LoadDataGroupItems();
    }

    /// <summary>
    /// Builds the Calls, Time per Call and Time in State groups in that fixed order. For each one
    /// it creates a DataGroupItem, fills its column list, sets its key suffix, caption suffix and
    /// back color, and appends it to DataGroupItemList. It only appends and never clears that list,
    /// so a second call would leave each group in the list twice. Every custom-column block is
    /// guarded by a null check on CustomFieldDefList, so a null list yields only the fixed columns,
    /// and an empty list adds just the Unavailable-Other pair.
    /// </summary>
    private void LoadDataGroupItems()
    {
      // Reused for all three groups. It is replaced by a new DataGroupItem at the start of each
      // section, after the previous group has already been added to DataGroupItemList.
      DataGroupItem data_group;
      // Reused for every column. Each column is built here, optionally relabelled, and added to
      // the current group's list before the variable is overwritten by the next one.
      DataGroupItem.DataGroupColumn data_group_col;

      // False only for OPSFF. It is the visibility flag of Rec, From Queue and every 2nd-line
      // column in all three groups, so on OPSFF those columns get false while OPENSCAPE_VOICE and
      // every other system get true.
      bool call_center_calls_visible = (acd_system !=
        DrameTix.AcdSystemType.OPSFF);

      // True for OPSFF and OPENSCAPE_VOICE only. In the time-in-state group it is the visibility
      // flag of the Primary and Secondary columns with their Training, Meeting and Assignment
      // variants and percent partners, and of the Assignment, Meeting and Training totals.
      bool additional_lines_visible = (acd_system ==
        DrameTix.AcdSystemType.OPSFF || acd_system ==
        DrameTix.AcdSystemType.OPENSCAPE_VOICE);

      // True only for AcdSystemType.Avaya. It is the visibility flag of the after-call Work custom
      // columns, Non-Call Work, % Non-Call Work and the custom columns for definitions in the
      // OTHER state. The Break, Lunch and Unavailable-Other columns pass true instead of this
      // flag.
      bool unavailable_break_lunch_visible =
        (acd_system == DrameTix.AcdSystemType.Avaya);

      //------------------------call set columns--------------------------
      data_group = new DataGroupItem();
      // Name of the first group. Its grid key suffix, caption suffix and back color are set only
      // after all its columns have been added.
      data_group.Name = "Calls";
      // A fresh list for this group's columns. Its order follows the sequence of Add calls below,
      // which is the only ordering this method applies within a group.
      data_group.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();

      //Rec
      data_group_col = new DataGroupItem.DataGroupColumn("Rec",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        37, "Received",
        call_center_calls_visible,
        DataGroupItem.ColContext.ALL_COLS, true, 
        "All queued calls received by an agent. Includes calls\ntransferred from other agents and calls agent picked up.");
      
      // Rec and From Queue are the only calls columns outside the 2nd-line set that take
      // call_center_calls_visible, so these two get false on OPSFF.
      data_group.DataGroupColItemList.Add(data_group_col);

      //From Queue
      data_group_col = new DataGroupItem.DataGroupColumn("SentFromQueue",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        37, "From Queue",
        call_center_calls_visible,
      DataGroupItem.ColContext.ALL_COLS, false,
        "Queued calls sent to agent or agent team\nfrom a service group.");
      
      // From Queue shares Rec's visibility flag but passes false for the boolean after ColContext,
      // where Rec passes true.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Transfers To.
      data_group_col= new DataGroupItem.DataGroupColumn("TransferredTo",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        37, "Transfers To",
        true, DataGroupItem.ColContext.ALL_COLS, false,
        "Queued calls transferred to the agent, usually by another agent.\n(Not distributed directly from a service group and not picked up by the agent).");
      
      // Transfers To passes true as its visibility flag on every system, unlike the two columns
      // added before it.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Answered.
      data_group_col= new DataGroupItem.DataGroupColumn("Answered",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        37, "Answered",
        true, DataGroupItem.ColContext.ALL_COLS, true, 
        "Queued calls agent or agent team answered\nincluding picked up calls (answered, but not by original agent)\nand calls transferred by another agent.");
      
      // Answered is followed by its percent partner. Throughout this group each count that has a
      // percent column is added directly before it: Answered, Unanswered, Disconnects, Abandons,
      // Hold and Transfers.
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Answered.
      data_group_col= new DataGroupItem.DataGroupColumn("PercAnswered",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        35, "% Answered",
        true, DataGroupItem.ColContext.ALL_COLS, true,
        "Percent of calls to agent that were answered.");
      
      // Every percent column in this group passes 35 as the third argument, while the counts
      // around them pass 37, 30 or 25.
      data_group.DataGroupColItemList.Add(data_group_col); 

      //Unanswered.
      data_group_col= new DataGroupItem.DataGroupColumn("Unanswered",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Unanswered",
        true, DataGroupItem.ColContext.ALL_COLS, true,  
        "Queued calls sent to agent that were not answered.");
      
      // Unanswered passes 30 as its third argument, while Received and Answered pass 37; the
      // values are taken as written for each column.
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Unanswered.
      data_group_col= new DataGroupItem.DataGroupColumn("PercUnanswered",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        35, "% Unanswered",
        true, DataGroupItem.ColContext.ALL_COLS, true,  
        "Percent of queued calls sent to agent not answered.");
      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Disconnects.
      data_group_col= new DataGroupItem.DataGroupColumn("Disconnect",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Disconnects",
        true,  DataGroupItem.ColContext.ALL_COLS, true,
        "Queued calls disconnected by system after assigned\nto an agent or agent hung up on caller < 2 seconds.");
      
      // Disconnects sits between the answer and abandon pairs, keeping the order Answered,
      // Unanswered, Disconnects, Abandons.
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Disconnects.
      data_group_col= new DataGroupItem.DataGroupColumn("PercDisconnect",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        35, "% Disconnects",
        true, DataGroupItem.ColContext.ALL_COLS, true,  
        "Percent of queued calls received that were disconnected.");
      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Abandons.
      data_group_col= new DataGroupItem.DataGroupColumn("Abandoned",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        37, "Abandons",
        true, DataGroupItem.ColContext.ALL_COLS, true, 
        "Queued calls where caller hung-up the call after sent to an agent.");
      
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Abandons.
      data_group_col= new DataGroupItem.DataGroupColumn("PercAbandoned",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        35, "% Abandons",
        true, DataGroupItem.ColContext.ALL_COLS, true,  
        "Percent of queued calls received, abandoned by caller.");
      
      // % Abandons closes the run of count/percent pairs; Forwarded, which follows, has no percent
      // partner.
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //Forwards.
      data_group_col= new DataGroupItem.DataGroupColumn("Forwarded",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Forwarded",
        true, DataGroupItem.ColContext.ALL_COLS, false,
        "Queued calls assigned to agent that were forwarded\nwithout any action by the assigned agent\n(such as forward on busy or on ring no answer, not a transfer).");
      
      // Forwarded passes false for the boolean after ColContext, like Transfers To, From Queue,
      // Picked and Picked Up; the other ALL_COLS counts in this group pass true.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Hold.
      data_group_col= new DataGroupItem.DataGroupColumn("Hold",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Hold",
        true, DataGroupItem.ColContext.ALL_COLS,  true, 
        "Queued calls put on hold by an agent for the first time.");
      
      // The key Hold is used again in the Time per Call and Time in State groups. Keys repeat
      // across groups, and only the group's key suffix differs.
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Hold.
      data_group_col= new DataGroupItem.DataGroupColumn("PercHold",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        35, "% Hold",
        true, DataGroupItem.ColContext.ALL_COLS, true,
        "Percent of queued calls answered that were put on hold.");
      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Transfers.
      data_group_col= new DataGroupItem.DataGroupColumn("Xfer", 
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Transfers",
        true, DataGroupItem.ColContext.ALL_COLS,   true,
        "Queued calls where agent ended the call\nby transferring it to another station.");
      
      // Transfers and % Transfers use the keys Xfer and PercXfer, so code that looks these columns
      // up must use those strings, not the captions.
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Transfer.
      data_group_col= new DataGroupItem.DataGroupColumn("PercXfer", 
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        35, "% Transfers",
        true, DataGroupItem.ColContext.ALL_COLS,   true,
        "Percent of queued calls answered that were transferred.");
      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Picked.
      data_group_col= new DataGroupItem.DataGroupColumn("Picked", 
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        25, "Picked",
        true, DataGroupItem.ColContext.ALL_COLS, false,
        "Queued calls that the agent didn’t answer\nand were picked by another station.");
      
      // Picked and Picked Up both pass 25, the smallest third argument in the group.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Picked Up.
      data_group_col= new DataGroupItem.DataGroupColumn("PickedUp", 
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        25, "Picked Up",
        true, DataGroupItem.ColContext.ALL_COLS,  false,
        "Queued calls to other agent or agent team that the agent picked up\nbefore they were answered by the original agents.");
      
      data_group.DataGroupColItemList.Add(data_group_col);

      //External.
      data_group_col= new DataGroupItem.DataGroupColumn("External", 
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "External",
        true, DataGroupItem.ColContext.TOTAL_COL,  false,
        "All external calls involving the agent,\nincludes queued and direct calls.");
      
      // External is the first Calls column with ColContext.TOTAL_COL. The Non-ACD and 2nd-line
      // columns after it also use TOTAL_COL, and only 2ndLineTalk at the end of the group returns
      // to ALL_COLS.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACD",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Non-ACD",
        true,  DataGroupItem.ColContext.TOTAL_COL, true,
        "All calls directly to or from an agent, not through a service group.");
      // For OPENSCAPE_VOICE and OPSFF the Non-ACD caption becomes Direct. The same test repeats
      // for each Non-ACD column in all three groups. It swaps only the word Non-ACD and keeps the
      // rest of the text and the line breaks, so "Non-ACD In\nExternal" becomes "Direct
      // In\nExternal".
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct";
      }
      // Non-ACD is the only direct-call column in this group that passes true for the boolean
      // after ColContext; its In and Out breakdowns pass false.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDIn",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Non-ACD In",
        true, DataGroupItem.ColContext.TOTAL_COL,  false,
        "An incoming call directly to agent, not through a service group.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In";
      }
      // The In and Out columns each split into External and Internal, giving the order total, In,
      // In External, In Internal, Out, Out External, Out Internal. The other two groups repeat
      // this order.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In External.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDInExt",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Non-ACD In\nExternal",
        true, DataGroupItem.ColContext.TOTAL_COL,  false,
        "An incoming call directly to agent\nfrom an external number(not an extension).");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In\nExternal";
      }
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //Non-ACD In Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDInInt",
        RptViewerTypes.ReportColors.CallsHeaderColor,
        30,"Non-ACD In\nInternal", true,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "An incoming call directly to agent from another extension.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In\nInternal";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOut",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Non-ACD Out",
        true, DataGroupItem.ColContext.TOTAL_COL,  false,
        "An outgoing call initiated by the agent.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out External.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOutExt",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Non-ACD Out\nExternal",
        true, DataGroupItem.ColContext.TOTAL_COL,  false,
        "An outgoing call initiated by the agent to an external number.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out\nExternal";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOutInt",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "Non-ACD Out\nInternal",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "An outgoing call initiated by the agent to another extension.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out\nInternal";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACD",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line\nNon-ACD",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL,  false,
        "All calls directly to or from the 2nd line of the agent,\nnot through a service group.");
      // The 2nd-line columns take call_center_calls_visible. On OPSFF the caption is swapped here
      // while the visibility flag is false. On OPENSCAPE_VOICE the flag is true and the swapped
      // caption goes with a column flagged visible.
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect";
      }
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //2nd Line Non-ACD In.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDIn",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line\nNon-ACD In",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL,  false,
        "An incoming call directly to the 2nd line of the agent,\nnot received through the service group.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect In";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD In External.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDInExt",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line Non-ACD\nIn External",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL,  false,
        "An incoming call directly to the 2nd line of the agent\nfrom an external number (not an extension).");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // Here the line break in "2nd Line Non-ACD\nIn External" stays after the replaced word,
        // giving "2nd Line Direct\nIn External".
        data_group_col.ItemCaption = "2nd Line Direct\nIn External";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD In Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDInInt",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line Non-ACD\nIn Internal",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "An incoming call directly to the 2nd line of the agent\nfrom another extension.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nIn Internal";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOut",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line\nNon-ACD Out",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "An outgoing call initiated by the agent on their 2nd line.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect Out";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out External.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOutExt",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line Non-ACD\nOut External",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "An outgoing call initiated by the agent on their 2nd line\nto an external number.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nOut External";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOutInt",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line Non-ACD\nOut Internal",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "An outgoing call initiated by the agent on their 2nd line\nto an internal number.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // The 2nd-line block repeats the seven-column Non-ACD order, with keys prefixed by
        // 2ndLine.
        data_group_col.ItemCaption = "2nd Line Direct\nOut Internal";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Talk.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineTalk",
        RptViewerTypes.ReportColors.CallsHeaderColor, 
        30, "2nd Line\nACD Talk",
        call_center_calls_visible, DataGroupItem.ColContext.ALL_COLS, false,
        "Queued calls transferred to the agent’s 2nd line\nand answered by the agent.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // 2ndLineTalk uses ColContext.ALL_COLS, unlike the other 2nd-line columns. On
        // OPENSCAPE_VOICE and OPSFF its whole caption is replaced with "2nd Line Direct\nCall In"
        // rather than a word-for-word Direct swap.
        data_group_col.ItemCaption = "2nd Line Direct\nCall In";
      }
      data_group.DataGroupColItemList.Add(data_group_col);
      
      // The three groups get the key suffixes Calls, Time and ACD. Column keys such as Hold,
      // NonACD and 2ndLineTalk recur across groups, while the suffix differs for each group.
      data_group.GridGroupKeySuffix = "Calls";
      // The caption suffix starts with "--" and a line break, followed by the group title.
      data_group.GridGroupCaptionSuffix = "--\nCalls";       
      // The group's back color is the same CallsHeaderColor passed to every column inside it.
      data_group.ItemBackColor = RptViewerTypes.ReportColors.CallsHeaderColor;
      // Calls becomes the first entry in DataGroupItemList, ahead of the two groups built below.
      DataGroupItemList.Add(data_group);

      //---------------------time per call---------------------------------
      data_group = new DataGroupItem();
      // The second group's columns all take TimePerCallHeaderColor, and all pass 37 or 35 as the
      // third argument.
      data_group.Name = "Time per Call";
      data_group.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();
      //Talk.
      data_group_col= new DataGroupItem.DataGroupColumn("Talk",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Talk",
        true, DataGroupItem.ColContext.ALL_COLS,  true,
        "Average talk time in seconds per queued call answered.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // Talk becomes Call In for OPENSCAPE_VOICE and OPSFF. The percent column below gets the
        // matching "Call In\n% of Group" caption, so both columns keep the same wording.
        data_group_col.ItemCaption = "Call In";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Talk Percent.
      data_group_col= new DataGroupItem.DataGroupColumn("TalkPerc",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        35, "Talk % of Group",
        true, DataGroupItem.ColContext.ALL_COLS,  true,
        "Object’s average talk time as percent\nof parent object’s average talk time.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // The percent caption is replaced as a whole, so both the word and the line break come
        // from this string.
        data_group_col.ItemCaption = "Call In\n% of Group";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Work.
      data_group_col= new DataGroupItem.DataGroupColumn("Work",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Work",
        true, DataGroupItem.ColContext.ALL_COLS, true, 
        "Average wrap-up time per call answered");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // Work becomes Wrap-Up here, but only the caption changes; the tooltip already refers to
        // wrap-up time.
        data_group_col.ItemCaption = "Wrap-Up";
      }    
      data_group.DataGroupColItemList.Add(data_group_col);

      //Work Percent.
      data_group_col= new DataGroupItem.DataGroupColumn("WorkPerc",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        35, "Work % of Group",
        true, DataGroupItem.ColContext.ALL_COLS,  true,
        "Object’s average wrap-up time as percent\nof parent object’s average wrap-up time.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Wrap-Up\n% of Group";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Total.
      data_group_col= new DataGroupItem.DataGroupColumn("Total",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "ACD\nCall Handling",
        true,  DataGroupItem.ColContext.ALL_COLS, true,
        "Average total time on queued calls per queued calls answered.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // "ACD\nCall Handling" becomes "Queued\nCall Handling". The same swap is applied to
        // CallTotal in the time-in-state group, so both groups word this measure alike.
        data_group_col.ItemCaption = "Queued\nCall Handling";
      }
      data_group.DataGroupColItemList.Add(data_group_col); 

      //Total Percent.
      data_group_col= new DataGroupItem.DataGroupColumn("TotalPerc",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        35, "ACD Call Handling\n% of Group",
        true,  DataGroupItem.ColContext.ALL_COLS,  true,
        "Agent’s average queued call handing time as percent\nof group’s average queued call handling time.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // The percent caption becomes "Queued Call Handling\n% of Group", keeping the line break
        // before the percent phrase.
        data_group_col.ItemCaption = "Queued Call Handling\n% of Group";
      }
      data_group.DataGroupColItemList.Add(data_group_col);

      //Hold.
      data_group_col= new DataGroupItem.DataGroupColumn("Hold",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Hold",
        true,  DataGroupItem.ColContext.ALL_COLS, false,
        "Time on hold per calls put on hold.");
      // Hold here passes false for the boolean after ColContext, while the Hold count in the Calls
      // group passes true. No caption swap applies to it on any system.
      data_group.DataGroupColItemList.Add(data_group_col);

      //External.
      data_group_col= new DataGroupItem.DataGroupColumn("External", 
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "External",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on queued and external direct calls\nper queued and direct calls.");
      // From External onward this group follows the Calls layout: External, the seven Non-ACD
      // columns, then the seven 2nd-line columns and 2ndLineTalk, all with the same keys. A
      // per-call column and its count column therefore share a key and differ only by group.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACD",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Non-ACD",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on direct calls per all direct calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct";
      }    
      // As in the Calls group, every direct-call column here passes true as its visibility flag
      // and TOTAL_COL as its ColContext.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDIn",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Non-ACD In", true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on direct incoming calls per direct incoming calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In";
      }    
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In External.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDInExt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Non-ACD In\nExternal", true,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on direct incoming external calls\nper direct incoming external calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In\nExternal";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDInInt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Non-ACD In\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on direct incoming internal calls\nper direct incoming internal calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In\nInternal";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOut",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Non-ACD Out", true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on direct outgoing calls\nper direct outgoing calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out External.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOutExt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Non-ACD Out\nExternal",
        true, DataGroupItem.ColContext.TOTAL_COL,  false,
        "Time on direct outgoing external calls\nper direct outgoing external calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out\nExternal";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOutInt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "Non-ACD Out\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false,
        "TTime on direct outgoing internal calls\nper direct outgoing internal calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out\nInternal";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACD",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "2nd Line\nNon-ACD", call_center_calls_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on calls directly to or from the 2nd line of the agent\n(not through a service group) per 2nd line direct calls.");
      // The 2nd-line per-call columns take call_center_calls_visible, so on OPSFF they get false
      // while their captions are still swapped to Direct wording.
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //2nd Line Non-ACD In.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDIn",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37,"2nd Line\nNon-ACD In",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on incoming calls directly to the 2nd line of the agent\n(not received through the service group)\nper 2nd line direct incoming calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect In";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD In External.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDInExt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "2nd Line Non-ACD\nIn External",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on incoming calls directly to the 2nd line of the agent\nfrom an external number(not an extension)\nper 2nd line direct incoming external calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nIn External";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD In Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDInInt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37,"2nd Line Non-ACD\nIn Internal",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on incoming calls directly to the 2nd line of the agent\nfrom another extension per 2nd line direct incoming internal calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nIn Internal";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOut",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "2nd Line\nNon-ACD Out", call_center_calls_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on outgoing calls initiated by the agent on their 2nd line\nper 2nd line direct outgoing calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect Out";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out External.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOutExt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "2nd Line Non-ACD\nOut External",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on outgoing calls initiated by the agent on their 2nd line\nto an external number per 2nd line direct outgoing external calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nOut External";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOutInt",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "2nd Line Non-ACD\nOut Internal",
        call_center_calls_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Time on outgoing calls initiated by the agent on their 2nd line\nto an internal number per 2nd line direct outgoing internal calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nOut Internal";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Talk.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineTalk",
        RptViewerTypes.ReportColors.TimePerCallHeaderColor, 
        37, "2nd Line\nACD Talk",
        call_center_calls_visible,
        DataGroupItem.ColContext.ALL_COLS, false,
        "Time on queued calls transferred to the agent’s 2nd line and answered\nby the agent per queued calls received on the 2nd line.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // In this group 2ndLineTalk becomes "2nd Line\nCall In", while its Calls counterpart
        // becomes "2nd Line Direct\nCall In"; each group sets its own text.
        data_group_col.ItemCaption = "2nd Line\nCall In";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      // The key suffix Time and the caption suffix naming seconds are what set this group apart
      // from the other two.
      data_group.GridGroupKeySuffix = "Time";
      data_group.GridGroupCaptionSuffix = "--\nTime per Call (secs)";      
      data_group.ItemBackColor = RptViewerTypes.ReportColors.TimePerCallHeaderColor;
      // Time per Call becomes the second entry in DataGroupItemList.
      DataGroupItemList.Add(data_group);
      
      //------------------------time in state columns--------------------------
      data_group = new DataGroupItem();
      // The third group holds the largest set of columns, including every custom-state column
      // built from the definition list.
      data_group.Name = "Time in State";      
      // 14 is only the starting capacity. More than 14 fixed columns are added below, plus custom
      // ones, and the list grows as needed.
      data_group.DataGroupColItemList =
        new List<DataGroupItem.DataGroupColumn>(14);

      //Total Login
      data_group_col= new DataGroupItem.DataGroupColumn("TotLogin", 
          RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
          65, "Total Login",
          true, DataGroupItem.ColContext.TOTAL_COL, true,
          "Total time agent or agent team was logged in.");
      
      // Total Login and the two login-time columns after it use TOTAL_COL. First Login and Last
      // Logout pass 90 as the third argument, the largest value in this file.
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //First Login
      data_group_col= new DataGroupItem.DataGroupColumn("FirstLogin", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        90, "First Login",
        true, DataGroupItem.ColContext.TOTAL_COL, true, 
        "First time agent or any agent in the agent team logged in.");
      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Last Logout
      data_group_col= new DataGroupItem.DataGroupColumn("LastLogout", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        90, "Last Logout",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Last time agent or any agent in the agent team logged out.");
      
      data_group.DataGroupColItemList.Add(data_group_col);
     
      //Call Total.
      data_group_col= new DataGroupItem.DataGroupColumn("CallTotal", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "ACD\nCall Handling",
        true, DataGroupItem.ColContext.ALL_COLS, false, 
        "Total time agent or agent team spent on queued calls.");
      // CallTotal gets the same "Queued\nCall Handling" caption swap as the per-call Total column.
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Queued\nCall Handling";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);
     
      //% Occupancy.
      data_group_col= new DataGroupItem.DataGroupColumn("PercOccupancy", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "% Occupancy",  true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of time agent or agent team\nwas available to take queued calls\nthat was spent on queued calls.");
      
      // % Occupancy, % Total Call Handling, % Available and % External Call Handling are never
      // relabelled. All four pass TOTAL_COL and false for the second boolean.
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Call Handling.
      data_group_col= new DataGroupItem.DataGroupColumn("PercCallHandling", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "% Total\nCall Handling",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of logged in time that agent\nor agent team spent on calls.");
      
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Available.
      data_group_col= new DataGroupItem.DataGroupColumn("PercAvailable", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor,
        65, "% Available",
        true, DataGroupItem.ColContext.TOTAL_COL,  false,
        "Percent of time agent or agent team\nlogged in time that they were ready\nto take queued calls.");
      
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Call Handling External.
      data_group_col= new DataGroupItem.DataGroupColumn("PercCallHandlingExt", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "% External\nCall Handling",  true,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of logged in time agent or agent team\nspent handling external calls.");
      
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //Talk.
      data_group_col= new DataGroupItem.DataGroupColumn("Talk", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "Talk", true, DataGroupItem.ColContext.ALL_COLS,  true,
        "Total time agent or agent team spent on queued calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // Talk becomes Call In, and the percent column below becomes "% Call In"; only the
        // captions change.
        data_group_col.ItemCaption = "Call In";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Talk.
      data_group_col= new DataGroupItem.DataGroupColumn("PercTalk", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "% Talk",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Percent of logged in time agent or agent team spent on queued calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "% Call In";
      }       
      data_group.DataGroupColItemList.Add(data_group_col);

      //Work
      data_group_col= new DataGroupItem.DataGroupColumn("Work", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "Work", true, DataGroupItem.ColContext.ALL_COLS,  true,
        "Time agent or agent team spent in Work.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // On OPENSCAPE_VOICE and OPSFF both the caption and the tooltip are replaced here. The
        // per-call Work column changes only its caption.
        data_group_col.ItemCaption = "Wrap-Up";
        data_group_col.ToolTipText = "Time agent or agent team spent in Wrap-up.";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //%  Work.
      data_group_col= new DataGroupItem.DataGroupColumn("PercWork", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "% Work",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Percent of logged in time agent or agent team spent in Work.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // % Work also gets both a new caption and a new tooltip, keeping it in step with the Work
        // column above.
        data_group_col.ItemCaption = "% Wrap-Up";
        data_group_col.ToolTipText = "Percent of logged in time agent or agent team spent in Wrap-up.";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //After Call Custom columns      
      if(CustomFieldDefList != null)
      {
        // Walks every definition and keeps those in the WORK agent state; definitions in any other
        // state are skipped. Each match adds one after-call column after % Work and before Answer,
        // in the order the list yields them.
        foreach(CustomFieldDef custom_field_def in CustomFieldDefList)        
          if(custom_field_def.State == DrameTix.AgentState.WORK)
          {
            // The key and texts come from the definition. StateNumber 4 with StateName "Email"
            // gives the key "AfterCallCustom4", the caption "Work\n-Email" and a tooltip ending
            // "after call Work-Email state." The visibility flag is
            // unavailable_break_lunch_visible, so only AcdSystemType.Avaya gets true.
            data_group_col = new DataGroupItem.DataGroupColumn(
              "AfterCallCustom" + custom_field_def.StateNumber.ToString(),
              RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
              "Work\n-" + custom_field_def.StateName,
              unavailable_break_lunch_visible,
              DataGroupItem.ColContext.ALL_COLS, false,
              "Total time agent or agent team spent in\nafter call Work-" + custom_field_def.StateName + " state.");
        
            data_group.DataGroupColItemList.Add(data_group_col);
          }    
      }
      
      //Answer.
      data_group_col= new DataGroupItem.DataGroupColumn("Answer", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Answer",
        true, DataGroupItem.ColContext.ALL_COLS, false,
        "Time queued calls spent waiting to be answered.\nIncludes time in queue and time ringing.\nDoes not include any time for calls that were not answered.");
      // Answer passes true for visibility and ALL_COLS on every system, with no caption swap.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Hold.
      data_group_col= new DataGroupItem.DataGroupColumn("Hold", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "Hold",
        true, DataGroupItem.ColContext.ALL_COLS, false,
        "Time agent or agent team left queued calls on hold.");
      // The third column keyed Hold in this layout, this one in the time-in-state group.
      data_group.DataGroupColItemList.Add(data_group_col); 

      //Non-Call Work.
      data_group_col= new DataGroupItem.DataGroupColumn("NonCallWork", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Non-Call Work",
        unavailable_break_lunch_visible, DataGroupItem.ColContext.TOTAL_COL,
        false,"Total time agent or agent team in\nnon-call work state.");
      // Non-Call Work and its percent column take unavailable_break_lunch_visible, so they carry
      // true only for AcdSystemType.Avaya.
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Non-Call Work.
      data_group_col= new DataGroupItem.DataGroupColumn("NonCallWorkPerc", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, 
        "% Non-Call Work", unavailable_break_lunch_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of logged in time that agent\nor agent team spent on non-call work.");
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-Call custom state.     
      if(CustomFieldDefList != null)
      {      
        // This loop selects the non-call work (Other) definitions; the after-call (Work) ones have
        // their "AfterCallCustom" columns above.
        foreach(CustomFieldDef custom_field_def in CustomFieldDefList)
          if(custom_field_def.State == DrameTix.AgentState.OTHER)
          {                   
            // The NonCallCustom key prefix is shared with the Unavailable, Assignment, Meeting and
            // Training custom columns below, all built from StateNumber. For example, StateNumber
            // 7 named "Filing" gives the key "NonCallCustom7" and the caption "Non-Call
            // Work\n-Filing".
            data_group_col = new DataGroupItem.DataGroupColumn(
              "NonCallCustom" + custom_field_def.StateNumber.ToString(),
              RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
              65,"Non-Call Work\n-" + custom_field_def.StateName,
              unavailable_break_lunch_visible,
              DataGroupItem.ColContext.TOTAL_COL, false,
              "Total time agent or agent team in\nnon-call Work-" + custom_field_def.StateName + " state.");
        
            data_group.DataGroupColItemList.Add(data_group_col);
          }
      }

      //Idle.
      data_group_col= new DataGroupItem.DataGroupColumn("Idle", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "Idle", true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Total time agent or agent team spent waiting\nfor a call.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // Idle becomes Ready on OPENSCAPE_VOICE and OPSFF, and % Idle becomes % Ready; the
        // tooltips are left as they are.
        data_group_col.ItemCaption = "Ready";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Idle.
      data_group_col= new DataGroupItem.DataGroupColumn("IdlePerc",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "% Idle",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Percent of logged in time that agent\nor agent team spent waiting for a call.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "% Ready";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Unavailable.   
      data_group_col= new DataGroupItem.DataGroupColumn("Unavailable",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,	"Unavailable",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Total time agent or agent team in unavailable state.");   
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // Unavailable becomes Not Ready, and its tooltip is replaced too, so on these systems the
        // caption and help text use the same term.
        data_group_col.ItemCaption = "Not Ready";
        data_group_col.ToolTipText = "Total time agent or agent team Not Ready state.";
      }      
      data_group.DataGroupColItemList.Add(data_group_col); 

      //% Unavailable.
      data_group_col= new DataGroupItem.DataGroupColumn("UnavailablePerc",   
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35, "% Unavailable",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Percent of total time spent in unavailable state\nby agent or agent team.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // % Unavailable passes 35 like the other percent columns in this stretch, and both its
        // caption and tooltip switch to Not Ready wording.
        data_group_col.ItemCaption = "% Not Ready";
        data_group_col.ToolTipText = "Percent of total time spent in Not Ready state\nby agent or agent team.";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

       //Unavailable custom state with Break and Lunch.      
      if(CustomFieldDefList != null) 
      {
        // Walks the definitions again, this time for the UNAVAILABLE state. A single definition
        // can add, in order, a category column, a Break percent column and a Lunch percent column.
        foreach(CustomFieldDef custom_field_def in CustomFieldDefList)
        {
          // Definitions in any other state add nothing in this loop.
          if(custom_field_def.State ==
            DrameTix.AgentState.UNAVAILABLE)
          {              
            //Unavailable custom state depends on OPS and OPSFF
            //Not Ready state can only have 1 custom state
            if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
              acd_system == DrameTix.AcdSystemType.OPSFF)
            {
              // On these two systems only definitions in the NOT_READY category get a column here.
              // UNAVAILABLE definitions in the Assignment, Meeting or Training categories get
              // theirs in the blocks after those totals, and any other category gets no category
              // column.
              if(custom_field_def.DisplayCategory == 
                DrameTix.CustomDisplayCategory.NOT_READY)
              {
                // The caption is the text returned by CustomDisplayCategoryToString, then a line
                // break, "-" and the state name. The tooltip joins the same two parts with "-" and
                // no break. The visibility flag is true.
                data_group_col = new DataGroupItem.DataGroupColumn(
                  "NonCallCustom" + custom_field_def.StateNumber.ToString(),
                  RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
                  DrameTix.ACDTypesUtil.CustomDisplayCategoryToString(
                  custom_field_def.DisplayCategory)
                  + "\n-" + custom_field_def.StateName,
                  true,
                  DataGroupItem.ColContext.TOTAL_COL, false,
                  "Total time agent or agent team\nin " +
                  DrameTix.ACDTypesUtil.CustomDisplayCategoryToString(
                  custom_field_def.DisplayCategory) + "-" +
                  custom_field_def.StateName + " state.");

                data_group.DataGroupColItemList.Add(data_group_col);               
              }              
            }
            else//All other switches
            {                
              // On every other system each UNAVAILABLE definition gets a column whatever its
              // display category. It is captioned "Unavailable\n-" plus the state name, so
              // StateName "Break" gives "Unavailable\n-Break".
              data_group_col = new DataGroupItem.DataGroupColumn(
                "NonCallCustom" + custom_field_def.StateNumber.ToString(),
                RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
                "Unavailable\n-" + custom_field_def.StateName,
                true,
                DataGroupItem.ColContext.TOTAL_COL, false,
                "Total time agent or agent team\nin Unavailable-" +
                custom_field_def.StateName + " state.");

              data_group.DataGroupColItemList.Add(data_group_col);
            }            

            //Break
            if(String.Compare(custom_field_def.StateName, "Break", true) == 0)
            {
              // The name test ignores case, so "break", "Break" and "BREAK" all match. It runs on
              // every system and after either branch above, so on OPENSCAPE_VOICE or OPSFF a Break
              // definition adds this percent column even when its category gave it no category
              // column. Each matching definition adds one such column.
              data_group_col = new DataGroupItem.DataGroupColumn(
                "PercUnavailBreak", 
                RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
                "% Unavailable\n-Break", true,
                DataGroupItem.ColContext.TOTAL_COL, false,
                "Percent of total time agent or agent team spent\nin custom state designated as Unavailable-Break.");
              
              data_group.DataGroupColItemList.Add(data_group_col);
            
              //Use Not Ready.
              if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
                acd_system == DrameTix.AcdSystemType.OPSFF)
              {
                // On OPENSCAPE_VOICE and OPSFF the Break percent caption and tooltip use Not Ready
                // wording instead of Unavailable.
                data_group_col.ItemCaption = "% Not Ready\n-Break";
                data_group_col.ToolTipText = "Percent of total time agent or agent team spent\nin custom state designated as Not Ready-Break.";
              }
            }

            //Lunch
            if(String.Compare(custom_field_def.StateName, "Lunch", true) == 0)
            {
              // Lunch follows the same case-insensitive rule as Break. A definition can match only
              // one of the two names, so it adds at most one of these percent columns.
              data_group_col = new DataGroupItem.DataGroupColumn(
                "PercUnavailLunch",
                RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
                "% Unavailable\n-Lunch", true,
                DataGroupItem.ColContext.TOTAL_COL, false,
                "Percent of total time agent or agent team spent\nin custom state designated as Unavailable-Lunch.");
              
              data_group.DataGroupColItemList.Add(data_group_col);                                     
               
              //Use Not Ready
               if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
                acd_system == DrameTix.AcdSystemType.OPSFF)
              {
                // Same relabelling as for Break: caption and tooltip switch to Not Ready wording
                // on OPENSCAPE_VOICE and OPSFF.
                data_group_col.ItemCaption = "% Not Ready\n-Lunch";
                data_group_col.ToolTipText = "Percent of total time agent or agent team spent\nin custom state designated as Not Ready-Lunch.";
              }
            }           
          }
        } 

        //Other
        data_group_col = new DataGroupItem.DataGroupColumn("UnavailOther",
          RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
          "Unavailable\n-Other", true, 
          DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent\nin any custom state designated as Unavailable,\nother than Break and Lunch.");
        // UnavailOther and PercUnavailOther are added once after the loop whenever
        // CustomFieldDefList is non-null, even if it holds no UNAVAILABLE definition. A null list
        // leaves out both. They always come after any Break and Lunch columns.
        data_group.DataGroupColItemList.Add(data_group_col);
        
        //Use Not Ready.
        if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
          acd_system == DrameTix.AcdSystemType.OPSFF)
        {
          // On OPENSCAPE_VOICE and OPSFF the caption and tooltip switch to Not Ready wording, as
          // for Break and Lunch.
          data_group_col.ItemCaption = "Not Ready\n-Other";
          data_group_col.ToolTipText = "Total time agent or agent team spent\nin any custom state designated as Not Ready,\nother than Break and Lunch.";
        }

        //% Other
        data_group_col = new DataGroupItem.DataGroupColumn("PercUnavailOther",
          RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
          "% Unavailable\n-Other", true, 
          DataGroupItem.ColContext.TOTAL_COL, false,
          "Percent of total time agent or agent team spent\nin any custom state designated as Unavailable,\nother than Break and Lunch.");
        // The percent partner passes 35 and gets the same Not Ready relabelling below.
        data_group.DataGroupColItemList.Add(data_group_col);
        
        //Use Not Ready.
        if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
          acd_system == DrameTix.AcdSystemType.OPSFF)
        {
          data_group_col.ItemCaption = "% Not Ready\n-Other";
          data_group_col.ToolTipText = "Percent of total time agent or agent team spent\nin any custom state designated as Not Ready,\nother than Break and Lunch."; 
        }
      }
        
      //Primary
      data_group_col = new DataGroupItem.DataGroupColumn("Primary",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Primary",
        additional_lines_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent in any custom state designated as Primary\nplus time on queued calls, in wrap-up or waiting for a call.");            
      // All sixteen Primary and Secondary columns take additional_lines_visible, so they carry
      // true only on OPENSCAPE_VOICE and OPSFF. They are added whether or not any custom
      // definitions exist.
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Primary
      data_group_col = new DataGroupItem.DataGroupColumn("PrimaryPerc",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35, "% Primary",
        additional_lines_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time spent in Primary custom states\nplus time on queued calls, in wrap-up or waiting for a call.");
      // The percent keys here use two patterns. PrimaryPerc and SecondaryPerc put Perc last, while
      // the Training, Meeting and Assignment keys put it first. Code that matches these keys must
      // use them exactly as written.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Primary Training
      data_group_col = new DataGroupItem.DataGroupColumn("PrimaryTraining",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65,"Primary\nTraining", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent\nin any custom state designated as Primary and Training.");            
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Primary Training.
      data_group_col = new DataGroupItem.DataGroupColumn("PercPrimaryTraining",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
        "% Primary\nTraining", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time agent or agent team spent\nin any custom state designated as Primary and Training.");
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //Primary Meeting
      data_group_col = new DataGroupItem.DataGroupColumn("PrimaryMeeting",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Primary\nMeeting", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent\nin any custom state designated as Primary and Meeting.");            
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Primary Meeting
      data_group_col = new DataGroupItem.DataGroupColumn("PercPrimaryMeeting",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
        "% Primary\nMeeting", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time agent or agent team spent\nin any custom state designated as Primary and Meeting.");
      data_group.DataGroupColItemList.Add(data_group_col);

      //Primary Assignment      
      data_group_col = new DataGroupItem.DataGroupColumn("PrimaryAssignment",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Primary\nAssignment", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent\nin any custom state designated as Primary and Assignment.");            
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Primary Assignment
      data_group_col = new DataGroupItem.DataGroupColumn("PercPrimaryAssignment",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
        "% Primary\nAssignment", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time agent or agent team spent\nin any custom state designated as Primary and Assignment.");
      data_group.DataGroupColItemList.Add(data_group_col);      
      
      //Secondary
      data_group_col = new DataGroupItem.DataGroupColumn("Secondary",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Secondary", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent\nin any custom state designated as Secondary\n(includes time on direct calls and other).");            
      // The Secondary block mirrors the Primary block column for column: total, percent, then
      // Training, Meeting and Assignment pairs.
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Secondary
      data_group_col = new DataGroupItem.DataGroupColumn("SecondaryPerc",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        35, "% Secondary", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time spent in Secondary states\n(includes time on direct calls and other).");
      data_group.DataGroupColItemList.Add(data_group_col);

      //Secondary Training
      data_group_col = new DataGroupItem.DataGroupColumn("SecondaryTraining",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Secondary\nTraining", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent\nin any custom state designated as Secondary and Training.");            
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Secondary Training
      data_group_col = new DataGroupItem.DataGroupColumn("PercSecondaryTraining",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
        "% Secondary\nTraining", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time agent or agent team spent\nin any custom state designated as Secondary and Training.");
      data_group.DataGroupColItemList.Add(data_group_col);

      //Secondary Meeting
      data_group_col = new DataGroupItem.DataGroupColumn("SecondaryMeeting",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Secondary\nMeeting", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent\nin any custom state designated as Secondary and Meeting.");            
      data_group.DataGroupColItemList.Add(data_group_col);

      //% Secondary Meeting.
      data_group_col = new DataGroupItem.DataGroupColumn("PercSecondaryMeeting",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
        "% Secondary\nMeeting", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time agent or agent team spent\nin any custom state designated as Secondary and Meeting.");
      data_group.DataGroupColItemList.Add(data_group_col);

      //Secondary Assignment
      data_group_col = new DataGroupItem.DataGroupColumn("SecondaryAssignment",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Secondary\nAssignment", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Total time agent or agent team spent\nin any custom state designated as Secondary and Assignment.");            
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Secondary Assignment
      data_group_col = new DataGroupItem.DataGroupColumn("PercSecondaryAssignment",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35,
        "% Secondary\nAssignment", additional_lines_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Percent of total time agent or agent team spent\nin any custom state designated as Secondary and Assignment.");
      data_group.DataGroupColItemList.Add(data_group_col);     

      //Other.
      data_group_col= new DataGroupItem.DataGroupColumn("Other",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 
        65, "Other", true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Total time agent or agent team spent in other state\n(mostly ringing and off hook while dialing).");                  
      // Other and % Other pass true for visibility and for the boolean after ColContext on every
      // system.
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //% Other.
      data_group_col= new DataGroupItem.DataGroupColumn("OtherPerc",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor,
        35, "% Other", true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Percent of total time spent in other state.");                  
      data_group.DataGroupColItemList.Add(data_group_col);
 
      //Assignment
      data_group_col= new DataGroupItem.DataGroupColumn("Assignment", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Assignment",
        additional_lines_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent in any assignment custom state.");                  
      // The Assignment total takes additional_lines_visible and is followed by one column for each
      // matching custom definition.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Assignment custom state      
      if(CustomFieldDefList != null)
        if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
          acd_system == DrameTix.AcdSystemType.OPSFF)
        {
          // Runs only with a non-null list on OPENSCAPE_VOICE or OPSFF. Each UNAVAILABLE
          // definition whose category is ASSIGNMENT adds a column right after the Assignment
          // total. The Meeting and Training blocks below repeat this with their own category.
          foreach(CustomFieldDef custom_field_def in CustomFieldDefList)
            if(custom_field_def.State == DrameTix.AgentState.UNAVAILABLE
              && custom_field_def.DisplayCategory ==
                DrameTix.CustomDisplayCategory.ASSIGNMENT)
            {
              // Uses the same NonCallCustom key and caption form as the NOT_READY columns, so each
              // definition's column sits beside its category total. Its visibility flag is true,
              // independent of additional_lines_visible.
              data_group_col = new DataGroupItem.DataGroupColumn(
                "NonCallCustom" + custom_field_def.StateNumber.ToString(),
                RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
                DrameTix.ACDTypesUtil.CustomDisplayCategoryToString(
                custom_field_def.DisplayCategory) + "\n-" +
                custom_field_def.StateName, true,
                DataGroupItem.ColContext.TOTAL_COL, false, 
                "Total time agent or agent team\nin " +
                DrameTix.ACDTypesUtil.
                CustomDisplayCategoryToString(
                custom_field_def.DisplayCategory) + "-" +
                custom_field_def.StateName + " state.");
        
              data_group.DataGroupColItemList.Add(data_group_col);
            }
        }

      //Meeting
      data_group_col= new DataGroupItem.DataGroupColumn("Meeting", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Meeting",
        additional_lines_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent in any meeting custom state.");                  
      // The Meeting total, like Assignment, takes additional_lines_visible, and its custom columns
      // follow directly.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Meeting custom state      
      if(CustomFieldDefList != null)
        if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
          acd_system == DrameTix.AcdSystemType.OPSFF)
        {
          foreach(CustomFieldDef custom_field_def in CustomFieldDefList)
            if(custom_field_def.State ==
              DrameTix.AgentState.UNAVAILABLE
              &&  custom_field_def.DisplayCategory ==
                DrameTix.CustomDisplayCategory.MEETING)
            {
              // Built like the Assignment custom columns, but only for UNAVAILABLE definitions in
              // the MEETING category.
              data_group_col = new DataGroupItem.DataGroupColumn(
                "NonCallCustom" + custom_field_def.StateNumber.ToString(),
                RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
                DrameTix.ACDTypesUtil.CustomDisplayCategoryToString(
                custom_field_def.DisplayCategory) + "\n-" +
                custom_field_def.StateName, true,
                DataGroupItem.ColContext.TOTAL_COL, false,
                "Total time agent or agent team\nin " +
                DrameTix.ACDTypesUtil.CustomDisplayCategoryToString(
                custom_field_def.DisplayCategory) + "-" +
                custom_field_def.StateName + " state.");
        
              data_group.DataGroupColItemList.Add(data_group_col);
            }
        }

      //Training
      data_group_col= new DataGroupItem.DataGroupColumn("Training", 
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Training",
        additional_lines_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent in any training custom state.");                  
      // The Training total closes the three category totals; its custom columns follow directly.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Training custom state      
      if(CustomFieldDefList != null)
        if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
          acd_system == DrameTix.AcdSystemType.OPSFF)
        {
          foreach(CustomFieldDef custom_field_def in CustomFieldDefList)
            if(custom_field_def.State ==
              DrameTix.AgentState.UNAVAILABLE
              &&  custom_field_def.DisplayCategory ==
              DrameTix.CustomDisplayCategory.TRAINING)
            {
              // Built like the Assignment and Meeting custom columns, but for the TRAINING
              // category.
              data_group_col = new DataGroupItem.DataGroupColumn(
                "NonCallCustom" + custom_field_def.StateNumber.ToString(),
                RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
                DrameTix.ACDTypesUtil.CustomDisplayCategoryToString(
                custom_field_def.DisplayCategory) + "\n-" +
                custom_field_def.StateName, true,
                DataGroupItem.ColContext.TOTAL_COL, false,
                "Total time agent or agent team\nin " +
                DrameTix.ACDTypesUtil.CustomDisplayCategoryToString(
                custom_field_def.DisplayCategory) + "-" +
                custom_field_def.StateName + " state.");
        
              data_group.DataGroupColItemList.Add(data_group_col);
            }
        }

      //Non-ACD.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACD",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Non-ACD",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Time agent or agent team spent on direct calls.");
      // Non-ACD and % Non-ACD pass true for the second boolean, while the In and Out breakdowns
      // after them pass false.
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct";
      }       
      data_group.DataGroupColItemList.Add(data_group_col); 

      //% Non-ACD.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDPerc",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 35, "% Non-ACD",
        true, DataGroupItem.ColContext.TOTAL_COL, true,
        "Percent of total time agent or agent team spent on direct calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // Only the percent column's caption changes, to "% Direct"; its tooltip keeps the
        // direct-call wording it already has.
        data_group_col.ItemCaption = "% Direct";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDIn",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Non-ACD In",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on incoming direct calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In";
      }      
      // The direct-call breakdown follows the same seven-column order used in the other two
      // groups.
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In External.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDInExt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Non-ACD In\nExternal", true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on incoming direct calls\nfrom external numbers.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In\nExternal";
      }       
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD In Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDInInt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,
        "Non-ACD In\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on incoming direct calls\nfrom extensions, not external numbers.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct In\nInternal";
      }       
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOut",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Non-ACD Out",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on outgoing direct calls.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out External.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOutExt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Non-ACD Out\nExternal",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on outgoing direct calls to external numbers.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out\nExternal";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //Non-ACD Out Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("NonACDOutInt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "Non-ACD Out\nInternal",
        true, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on outgoing direct calls\nto extensions, not external numbers.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "Direct Out\nInternal";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACD",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "2nd Line\nNon-ACD",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on calls directly\nto or from the 2nd line of an agent,\nnot through a service group.");
      // The 2nd-line time-in-state columns take call_center_calls_visible, and their captions
      // switch to Direct wording on OPENSCAPE_VOICE and OPSFF.
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //2nd Line Non-ACD In.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDIn",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,"2nd Line\nNon-ACD In",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on incoming calls directly\nto the 2nd line of an agent,\nnot received through the service group.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect In";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD In External.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDInExt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "2nd Line Non-ACD\nIn External",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on incoming calls directly\nto the 2nd line of an agent from an external number\n(not an extension).");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nIn External";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);
      
      //2nd Line Non-ACD In Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDInInt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65,"2nd Line Non-ACD\nIn Internal",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on incoming calls directly\nto the 2nd line of an agent from another extension.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nIn Internal";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOut",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "2nd Line\nNon-ACD Out",
        call_center_calls_visible,
        DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on outgoing calls\ninitiated by an agent on their 2nd line.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line\nDirect Out";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out External.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOutExt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "2nd Line Non-ACD\nOut External",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on outgoing calls initiated by an agent\non their 2nd line to an external number.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nOut External";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Non-ACD Out Internal.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineNonACDOutInt",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "2nd Line Non-ACD\nOut Internal",
        call_center_calls_visible, DataGroupItem.ColContext.TOTAL_COL, false,
        "Time agent or agent team spent on outgoing calls initiated by an agent\non their 2nd line to an internal number.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        data_group_col.ItemCaption = "2nd Line Direct\nOut Internal";
      }      
      data_group.DataGroupColItemList.Add(data_group_col);

      //2nd Line Talk.
      data_group_col= new DataGroupItem.DataGroupColumn("2ndLineTalk",
        RptViewerTypes.ReportColors.TimeInStateHeaderColor, 65, "2nd Line\nACD Talk",
        call_center_calls_visible,
        DataGroupItem.ColContext.ALL_COLS, false,
        "Time agent or agent team spent on queued calls transferred\nto an agent’s 2nd line and answered by an agent.");
      if(acd_system == DrameTix.AcdSystemType.OPENSCAPE_VOICE ||
        acd_system == DrameTix.AcdSystemType.OPSFF)
      {
        // As in the per-call group, 2ndLineTalk becomes "2nd Line\nCall In" here and keeps
        // ColContext.ALL_COLS.
        data_group_col.ItemCaption = "2nd Line\nCall In";
      }     
      data_group.DataGroupColItemList.Add(data_group_col);

      // This group's key suffix is ACD, while its caption suffix reads Time in State.
      data_group.GridGroupKeySuffix = "ACD";
      data_group.GridGroupCaptionSuffix = "--\nTime in State";

      data_group.ItemBackColor = RptViewerTypes.ReportColors.TimeInStateHeaderColor;
      // Time in State becomes the third and last entry in DataGroupItemList.
      DataGroupItemList.Add(data_group);
    }
  }
}
