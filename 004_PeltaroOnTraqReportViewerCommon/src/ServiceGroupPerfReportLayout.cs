/*
 * Builds the column layout for a service group performance report as four ordered groups of column
 * definitions: call counts, time per call, time in state and service levels. Each group is
 * appended to the inherited DataGroupItemList. The constructor hands the ACD system type to the
 * base layout, stores that type and the result of SortCustomFieldDefList, and only then calls
 * LoadDataGroupItems, which reads the stored type and CustomFieldDefList. The ACD system type
 * settles three things there: many column captions, the first boolean flag of some columns, and
 * which custom agent-state columns are created. Custom state definitions add extra Time in State
 * columns, keyed by state number and placed between fixed columns.
 */
using System.Collections.Generic;
using DrameTix;
using ReportColors = Peltaro.OnTraqReportViewer.Common.RptViewerTypes.ReportColors;

namespace Peltaro.OnTraqReportViewer.Common
{
    /// <summary>
    /// The only work this class shows is in its constructor, which fills DataGroupItemList once.
    /// Nothing here removes or reorders groups or columns afterwards, so display order is exactly
    /// the order of the Add calls in LoadDataGroupItems.
    /// </summary>
    public class ServiceGroupPerfReportLayout : BaseReportLayout
    {
        /// <summary>
        /// Takes the ACD system and the custom agent-state definitions. The definitions are not
        /// kept as passed in; the result of SortCustomFieldDefList is what gets stored. All column
        /// building happens inside this constructor, so reflecting a different system or a changed
        /// definition list needs a new instance.
        /// </summary>
        public ServiceGroupPerfReportLayout(AcdSystemType acd_system, List<CustomFieldDef> custom_field_defs)
            : base(acd_system)
        {
            // Set before LoadDataGroupItems runs, like every field that method reads. The
            // custom-state loops there test CustomFieldDefList for null before iterating, so when
            // it is null only the fixed columns are built and no custom columns appear.
            custom_field_def_list = SortCustomFieldDefList(custom_field_defs);
            // LoadDataGroupItems compares acd_system dozens of times to choose captions, flags and
            // custom columns. Assigning it before the call makes those comparisons see this
            // constructor's argument.
            this.acd_system = acd_system;

            // Appends the groups in the order Calls, Time per Call, Time in State, Service Levels.
            LoadDataGroupItems();
        }

        /// <summary>
        /// Every group is built the same way. It creates a DataGroupItem, gives it a Name and a
        /// fresh column list, and appends DataGroupColumn objects in display order. It then sets
        /// the key suffix, caption suffix and back color, and finally adds the group to
        /// DataGroupItemList. The two locals are reused for every group and column, but each object
        /// is added before the variable is reassigned, so reuse never drops one. To move a column,
        /// move its constructor call together with its caption override and its Add.
        /// </summary>
        void LoadDataGroupItems()
        {
            DataGroupItem data_group;
            DataGroupItem.DataGroupColumn data_grp_col;

            // CALLS COLUMNS
            data_group = new DataGroupItem();
            // Name is "Calls" and the key suffix set at the end of this block is also "Calls". The
            // other groups show that the two can differ: "Time in State" has the key suffix "ACD".
            data_group.Name = "Calls";

            // Each DataGroupColumn call below passes, in order: the column key, a header color, an
            // integer, the header caption, a first flag, a ColContext value, a second flag and a
            // descriptive text. Captions and texts use embedded newline characters to break lines.
            data_group.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();
            // include_agg is false only for OPSFF and true for every other system, including
            // OPENSCAPE_VOICE. In Calls it is the first flag of Incoming, Rec, Recycled, the Hang
            // Ups pair, the Transfers pair, the System Transfers pair and all eight 2nd-line
            // columns. Later groups use it for their 2nd-line columns and for two Service Levels
            // columns.
            bool include_agg = acd_system != AcdSystemType.OPSFF;  // agg not in this system
            // include_direct is true only for OPSFF and OPENSCAPE_VOICE, the same pair that
            // receives the alternative "Direct", "Call In" and "Wrap-Up" captions throughout this
            // method. OPSFF therefore gets include_agg false but include_direct true. It is used
            // by HandledElsewhere here and by Primary, Secondary, Assignment, Meeting and Training
            // in Time in State.
            bool include_direct = acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE;
            // is_aspect is true only when acd_system is AcdSystemType.Avaya. It is used nowhere in
            // Calls; it is the first flag of NonCallWork and of every custom Work and Other state
            // column in Time in State.
            bool is_aspect = acd_system == AcdSystemType.Avaya;

            // Worked case: with acd_system OPSFF, include_agg is false, so Incoming gets false as
            // its first flag; with OPENSCAPE_VOICE or Avaya it gets true. Queued further down
            // passes true and so does not change with the system.
            data_grp_col = new DataGroupItem.DataGroupColumn("Incoming", ReportColors.CallsHeaderColor, 37, "Incoming", 
                include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Queued calls sent to this service group that have not\nbeen to any other service group on the same switch.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // The key "Rec" differs from its caption "Received". Several keys in this method
            // differ from their captions like this, so a column must be found by its key string,
            // not by its header text.
            data_grp_col = new DataGroupItem.DataGroupColumn("Rec", ReportColors.CallsHeaderColor, 37, "Received", include_agg, DataGroupItem.ColContext.ALL_COLS, true, "Queued calls sent to this service group that have not\nbeen routed to this service group before.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("XferIn", ReportColors.CallsHeaderColor, 37, "Transfers In", true, DataGroupItem.ColContext.ALL_COLS, false, "Queued calls sent to this service group, from another service group\non the switch, that have not been to this service group before.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Queued", ReportColors.CallsHeaderColor, 37, "Queued", true, DataGroupItem.ColContext.ALL_COLS, true, "All queued calls sent to service group.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Recycled", ReportColors.CallsHeaderColor, 37, "Recycled", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Queued calls sent to this service group that have\nbeen to this service group at least once before.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("SentToAgent", ReportColors.CallsHeaderColor, 37, "Sent To Agent", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls distributed from service group to an agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Answered", ReportColors.CallsHeaderColor, 37, "Answered", true, DataGroupItem.ColContext.ALL_COLS, true, "Calls answered by the initial agent after leaving the queue,\nincluding picked up calls (answered, but not by original agent).\nDoes not include calls answered by agents that were transferred from another agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Each percentage column follows its count column directly (Answered then
            // PercAnswered, Unanswered then PercUnanswered, and so on). In this group the
            // percentages pass the integer 35, while the counts pass 30 or 37.
            data_grp_col = new DataGroupItem.DataGroupColumn("PercAnswered", ReportColors.CallsHeaderColor, 35, "% Answered", true, DataGroupItem.ColContext.ALL_COLS, true, "Percent of calls queued that were answered while in this queue.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // HandledElsewhere is the only Calls column whose first flag is include_direct. It is
            // true on OPSFF and OPENSCAPE_VOICE and false on Avaya and any other system.
            data_grp_col = new DataGroupItem.DataGroupColumn("HandledElsewhere", ReportColors.CallsHeaderColor, 30, "Answered\nElsewhere", 
                include_direct, DataGroupItem.ColContext.ALL_COLS, true, "Calls which were queued to this service group\nand one or more other service groups,\n which were then answered from one of the other groups.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Unanswered", ReportColors.CallsHeaderColor, 30, "Unanswered", true, DataGroupItem.ColContext.ALL_COLS, true, "Calls assigned to an initial agent that were never answered\n(ring no answer).");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercUnanswered", ReportColors.CallsHeaderColor, 35, "% Unanswered", true, DataGroupItem.ColContext.ALL_COLS, true, "Percent of all queued calls that were unanswered.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Abandoned", ReportColors.CallsHeaderColor, 30, "Abandons", true, DataGroupItem.ColContext.ALL_COLS, true, "Calls where caller quit waiting either in queue\nor while initial agent’s phone was ringing.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercAbandoned", ReportColors.CallsHeaderColor, 35, "% Abandons", true, DataGroupItem.ColContext.ALL_COLS, true, "Percent of queued calls abandoned per calls queued.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // AgentAbandon, SystemAbandon and their percentages pass false as second flag. The
            // combined Abandoned and PercAbandoned columns above pass true.
            data_grp_col = new DataGroupItem.DataGroupColumn("AgentAbandon", ReportColors.CallsHeaderColor, 30, "Abandons\nAgent", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls where caller quit waiting while initial agent’s phone was ringing.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercAgentAbandon", ReportColors.CallsHeaderColor, 35, "% Abandons\nAgent", true, DataGroupItem.ColContext.ALL_COLS, false, "Percent of queued calls that were abandoned\nafter being sent to an initial agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("SystemAbandon", ReportColors.CallsHeaderColor, 30, "Abandons\nQueue", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls where caller quit waiting while in queue.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercSystemAbandon", ReportColors.CallsHeaderColor, 35, "% Abandons\nQueue", true, DataGroupItem.ColContext.ALL_COLS, false, "Percent of queued calls abandoned while in queue per calls queued.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Key "ShortAbandon" is shown as "Hang Ups". Both this column and its percentage take
            // include_agg, so on OPSFF they get false while the other abandon columns get true.
            data_grp_col = new DataGroupItem.DataGroupColumn("ShortAbandon", ReportColors.CallsHeaderColor, 30, "Hang Ups", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Calls where caller hung up instead of waiting in queue\nat least the defined minimum abandon threshold seconds.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercShortAbandon", ReportColors.CallsHeaderColor, 35, "% Hang Ups", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Percent of calls where caller hung up instead of waiting in queue\nat least the defined minimum abandon threshold seconds.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // As with abandons, the combined Disconnect pair passes true as second flag and the
            // Agent and System breakdowns below pass false.
            data_grp_col = new DataGroupItem.DataGroupColumn("Disconnect", ReportColors.CallsHeaderColor, 30, "Disconnects", true, DataGroupItem.ColContext.ALL_COLS, true, "Calls dropped by system or at an initial agent without being answered\nincluding when agent hangs up within 2 seconds.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercDisconnect", ReportColors.CallsHeaderColor, 35, "% Disconnects", true, DataGroupItem.ColContext.ALL_COLS, true, "Percent of queued calls that were disconnected.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("AgentDisconnected", ReportColors.CallsHeaderColor, 30, "Disconnects\nAgent", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls dropped after assigned to an initial agent\nincluding agent hanging up within 2 seconds.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercAgentDisconnected", ReportColors.CallsHeaderColor, 35, "% Disconnects\nAgent", true, DataGroupItem.ColContext.ALL_COLS, false, "Percent of calls that were disconnected after sent to an initial agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("SystemDisconnected", ReportColors.CallsHeaderColor, 30, "Disconnects\nSystem", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls dropped by system while waiting in the queue.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercSystemDisconnected", ReportColors.CallsHeaderColor, 35, "% Disconnects\nSystem", true, DataGroupItem.ColContext.ALL_COLS, false, "Percent of queued calls that were disconnected while in queue.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Transfers and % Transfers take include_agg, as does the System Transfers pair below,
            // while the Agent Transfers pair takes true. On OPSFF, then, only the agent-side
            // transfer columns get a true first flag.
            data_grp_col = new DataGroupItem.DataGroupColumn("Xfer", ReportColors.CallsHeaderColor, 30, "Transfers", include_agg, DataGroupItem.ColContext.ALL_COLS, true, "Calls transferred to another number, either by the system or an agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercXfer", ReportColors.CallsHeaderColor, 35, "% Transfers", include_agg, DataGroupItem.ColContext.ALL_COLS, true, "Percent of queued calls transferred compared to calls queued.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("AgentTransfers", ReportColors.CallsHeaderColor, 30, "Agent\nTransfers", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls transferred after being answered by an agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercAgentTransfers", ReportColors.CallsHeaderColor, 35, "% Agent\nTransfers", true, DataGroupItem.ColContext.ALL_COLS, false, "Percent of queued calls sent to an agent that are transferred\n(includes calls transferred more than once).");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("SystemTransfers", ReportColors.CallsHeaderColor, 30, "System\nTransfers", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Calls transferred from queue\ninstead of being distributed to an agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercSystemTransfers", ReportColors.CallsHeaderColor, 35, "% System\nTransfers", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Percent of queued calls transferred compared to calls queued.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // The key "Hold" appears again in Time per Call and in Time in State. Only the group's
            // key suffix differs between those same-named columns.
            data_grp_col = new DataGroupItem.DataGroupColumn("Hold", ReportColors.CallsHeaderColor, 30, "Hold", true, DataGroupItem.ColContext.ALL_COLS, true, "Number of queued calls put on hold by an agent\nfor first time in this period.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercHold", ReportColors.CallsHeaderColor, 35, "% Hold", true, DataGroupItem.ColContext.ALL_COLS, true, "Percent of queued calls put on hold compared to calls answered.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Picked and PickedUp pass 25, the smallest integer in this group. Their keys are one
            // suffix apart, so take care not to swap them.
            data_grp_col = new DataGroupItem.DataGroupColumn("Picked", ReportColors.CallsHeaderColor, 25, "Picked", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls an agent didn’t answer that were picked by another station.\nOnly counted for the first agent assigned to answer a call.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PickedUp", ReportColors.CallsHeaderColor, 25, "Picked\nFrom Device", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls to the service group that were system transferred to a common device\n(such as a night answer bell) and then picked up by an agent\ninstead of being distributed directly to an agent. ");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Forwarded", ReportColors.CallsHeaderColor, 30, "Forwarded", true, DataGroupItem.ColContext.ALL_COLS, false, "Calls assigned to agent that were forwarded with no action\nby the assigned agent (such as forward on busy or on ring no answer).");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // From External onward, the Calls columns pass ColContext.TOTAL_COL instead of
            // ALL_COLS. The only exception is the final 2ndLineTalk column, which goes back to
            // ALL_COLS.
            data_grp_col = new DataGroupItem.DataGroupColumn("External", ReportColors.CallsHeaderColor, 30, "External", true, DataGroupItem.ColContext.TOTAL_COL, false, "All external calls involving an agent\nin this service group’s primary group,\nincludes queued and non-queued calls.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // The key stays "NonACD" on every system; only ItemCaption is changed to "Direct"
            // wording for OPSFF and OPENSCAPE_VOICE. Code that looks columns up by key sees the
            // same keys whichever system the layout was built for.
            data_grp_col = new DataGroupItem.DataGroupColumn("NonACD", ReportColors.CallsHeaderColor, 30, "Non-ACD", true, DataGroupItem.ColContext.TOTAL_COL, false, "All calls directly to or from an agent,\nnot through a service group.");
            // Overwrites the caption already given to the constructor, after construction and
            // before the Add. Every caption override in this method is guarded by this same
            // two-system test.
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct";
            data_group.DataGroupColItemList.Add(data_grp_col);                

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDIn", ReportColors.CallsHeaderColor, 30, "Non-ACD In", true, DataGroupItem.ColContext.TOTAL_COL, true, "An incoming call directly to an agent\nin this service group’s primary group,\nnot received through the service group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDInExt", ReportColors.CallsHeaderColor, 30, "Non-ACD In\nExternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "An incoming call directly to an agent\nin this service group’s primary group\nfrom an external number (not an extension).");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct In\nExternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDInInt", ReportColors.CallsHeaderColor, 30, "Non-ACD In\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "An incoming call directly to an agent\nin this service group’s primary group\nfrom another extension.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct In\nInternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOut", ReportColors.CallsHeaderColor, 30, "Non-ACD Out", true, DataGroupItem.ColContext.TOTAL_COL, true, "An outgoing call initiated by an agent\nin this service group’s primary group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct Out";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOutExt", ReportColors.CallsHeaderColor, 30, "Non-ACD Out\nExternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "An outgoing call initiated by an agent\nin this service group’s primary group\nto an external number.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct Out\nExternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOutInt", ReportColors.CallsHeaderColor, 30, "Non-ACD Out\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "An outgoing call initiated by an agent\nin this service group’s primary group\nto another extension.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct Out\nInternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // The seven 2nd-line non-ACD columns mirror the NonACD set above with a "2ndLine" key
            // prefix, but take include_agg as first flag instead of true. On OPSFF they get false
            // yet still receive the "Direct" captions, because the caption test and include_agg
            // are independent.
            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACD", ReportColors.CallsHeaderColor, 30, "2nd Line\nNon-ACD", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "All calls directly to or from the 2nd line of an agent\nin this service group’s primary group,\nnot through a service group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nDirect";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDIn", ReportColors.CallsHeaderColor, 30, "2nd Line\nNon-ACD In", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "An incoming call directly to the 2nd line of an agent\nin this service group’s primary group,\nnot received through the service group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nDirect In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDInExt", ReportColors.CallsHeaderColor, 30, "2nd Line Non-ACD\nIn External", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "An incoming call directly to the 2nd line of an agent\nin this service group’s primary group\nfrom an external number (not an extension).");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nIn External";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDInInt", ReportColors.CallsHeaderColor, 30, "2nd Line Non-ACD\nIn Internal", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "An incoming call directly to the 2nd line of an agent\nin this service group’s primary group\nfrom another extension.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nIn Internal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOut", ReportColors.CallsHeaderColor, 30, "2nd Line\nNon-ACD Out", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "An outgoing call initiated by an agent on their 2nd line\nin this service group’s primary group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nDirect Out";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOutExt", ReportColors.CallsHeaderColor, 30, "2nd Line Non-ACD\nOut External", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "An outgoing call initiated by an agent on their 2nd line\nin this service group’s primary group\nto an external number.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nOut External";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOutInt", ReportColors.CallsHeaderColor, 30, "2nd Line Non-ACD\nOut Internal", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "An outgoing call initiated by an agent on their 2nd line\nin this service group’s primary group\nto an internal number.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nOut Internal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Last Calls column and the only 2nd-line one with ColContext.ALL_COLS. On the two
            // systems its caption becomes "2nd Line\nCall In", matching the "Call In" caption that
            // Talk gets in the time groups.
            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineTalk", ReportColors.CallsHeaderColor, 30, "2nd Line\nACD Talk", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Queued calls transferred to an agent’s 2nd line\nand answered by an agent in this service group’s primary group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nCall In";
            data_group.DataGroupColItemList.Add(data_grp_col);


            // The four groups use the key suffixes "Calls", "Time", "ACD" and "SvcLevel". Keys
            // such as NonACD, External, Hold and Talk occur in more than one group, so within this
            // layout the suffix is what differs between such columns.
            data_group.GridGroupKeySuffix = "Calls";
            // Every group's caption suffix starts with "--" and a newline, followed by the group's
            // heading text.
            data_group.GridGroupCaptionSuffix = "--\nCalls";

            // The group's ItemBackColor is the same ReportColors member that every column of the
            // group was given. If you change a group's color, change both.
            data_group.ItemBackColor = ReportColors.CallsHeaderColor;
            // Added only after all its columns and properties are set. Calls is the first group
            // this method appends.
            DataGroupItemList.Add(data_group);

            // TIME PER CALL COLUMNS
            data_group = new DataGroupItem();
            // Time per Call has twenty fixed columns, all added unconditionally. None depends on
            // the custom state definitions, and only captions and the eight 2nd-line flags vary by
            // system.
            data_group.Name = "Time per Call";

            data_group.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();

            // Talk and Work become "Call In" and "Wrap-Up" on OPSFF and OPENSCAPE_VOICE. Time in
            // State applies the same renames to its own Talk and Work, so the two groups read
            // alike.
            data_grp_col = new DataGroupItem.DataGroupColumn("Talk", ReportColors.TimePerCallHeaderColor, 37, "Talk", true, DataGroupItem.ColContext.ALL_COLS, true, "Talk time per queued call answered.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Call In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Work", ReportColors.TimePerCallHeaderColor, 37, "Work", true, DataGroupItem.ColContext.ALL_COLS, true, "Wrap-up per queued call answered.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Wrap-Up";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Key "Total" keeps its key while the caption switches from "ACD\nCall Handling" to
            // "Queued\nCall Handling" on the two systems. This is the same override applied to
            // CallTotal in Time in State.
            data_grp_col = new DataGroupItem.DataGroupColumn("Total", ReportColors.TimePerCallHeaderColor, 37, "ACD\nCall Handling", true, DataGroupItem.ColContext.ALL_COLS, true, "Total time on queued calls per call answered.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Queued\nCall Handling";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Hold has no caption override here, unlike Talk, Work and Total above, so its header
            // reads the same on every system. Its second flag is false, where the three above pass
            // true.
            data_grp_col = new DataGroupItem.DataGroupColumn("Hold", ReportColors.TimePerCallHeaderColor, 37, "Hold", true, DataGroupItem.ColContext.ALL_COLS, false, "Time on hold per calls put on hold.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // From External onward this group passes ColContext.TOTAL_COL. The last column,
            // 2ndLineTalk, is the only exception.
            data_grp_col = new DataGroupItem.DataGroupColumn("External", ReportColors.TimePerCallHeaderColor, 37, "External", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time on queued and direct calls per queued and non-queued calls.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACD", ReportColors.TimePerCallHeaderColor, 37, "Non-ACD", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time spent on direct calls per total direct calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDIn", ReportColors.TimePerCallHeaderColor, 37, "Non-ACD In", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time on direct incoming calls per direct incoming calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDInExt", ReportColors.TimePerCallHeaderColor, 37, "Non-ACD In\nExternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time on direct incoming external calls\nper direct incoming external calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct In\nExternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDInInt", ReportColors.TimePerCallHeaderColor, 37, "Non-ACD In\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time on direct incoming internal calls\nper direct incoming internal calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct In\nInternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOut", ReportColors.TimePerCallHeaderColor, 37, "Non-ACD Out", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time on direct outgoing calls per direct outgoing calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct Out";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOutExt", ReportColors.TimePerCallHeaderColor, 37, "Non-ACD Out\nExternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time on direct incoming external calls\nper direct incoming external calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct Out\nExternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOutInt", ReportColors.TimePerCallHeaderColor, 37, "Non-ACD Out\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time on direct incoming internal calls\nper direct incoming internal calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Direct Out\nInternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // As in Calls, the 2nd-line columns take include_agg. On OPSFF all eight of them here,
            // 2ndLineTalk included, get false as first flag while still receiving the "Direct" or
            // "Call In" captions.
            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACD", ReportColors.TimePerCallHeaderColor, 37, "2nd Line\nNon-ACD", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time on calls directly to or from the 2nd line of an agent\nin this service group’s primary group per 2nd line direct calls, not through a service group..");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nDirect";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDIn", ReportColors.TimePerCallHeaderColor, 37, "2nd Line\nNon-ACD In", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time on incoming calls directly to the 2nd line of an agent\nin this service group’s primary group per direct incoming calls to the 2nd line,\nnot received through the service group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nDirect In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDInExt", ReportColors.TimePerCallHeaderColor, 37, "2nd Line Non-ACD\nIn External", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time on incoming calls directly to the 2nd line of an agent\n in this service group’s primary group from an external number\n(not an extension) per 2nd line external incoming calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nIn External";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDInInt", ReportColors.TimePerCallHeaderColor, 37, "2nd Line Non-ACD\nIn Internal", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time on incoming calls directly to the 2nd line of an agent\nin this service group’s primary group from another extension\nper 2nd line internal incoming calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nIn Internal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOut", ReportColors.TimePerCallHeaderColor, 37, "2nd Line\nNon-ACD Out", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time on outgoing calls initiated by an agent on their 2nd line\nin this service group’s primary group\nper 2nd line outgoing calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nDirect Out";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOutExt", ReportColors.TimePerCallHeaderColor, 37, "2nd Line Non-ACD\nOut External", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time on outgoing calls initiated by an agent on their 2nd line\nin this service group’s primary group to an external number\nper 2nd line external outgoing calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nOut External";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOutInt", ReportColors.TimePerCallHeaderColor, 37, "2nd Line Non-ACD\nOut Internal", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time on outgoing calls initiated by an agent on their 2nd line\nin this service group’s primary group to an internal number\nper 2nd line internal outgoing calls.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line Direct\nOut Internal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineTalk", ReportColors.TimePerCallHeaderColor, 37, "2nd Line\nACD Talk", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Time on queued calls transferred to an agent’s 2nd line\n and answered by an agent in this service group’s primary group\nper 2nd line queued calls answered.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "2nd Line\nCall In";
            data_group.DataGroupColItemList.Add(data_grp_col);


            // Key suffix "Time". The caption suffix adds "(secs)", so the heading states the unit
            // even though the group Name does not.
            data_group.GridGroupKeySuffix = "Time";
            data_group.GridGroupCaptionSuffix = "--\nTime per Call (secs)";

            data_group.ItemBackColor = ReportColors.TimePerCallHeaderColor;
            // Second group appended, after Calls.
            DataGroupItemList.Add(data_group);

            // TIME IN STATE
            data_group = new DataGroupItem();
            // This is the only group whose columns depend on the custom state definitions. Its
            // fixed columns are interleaved with six loops over CustomFieldDefList, each of which
            // may add nothing, so its column count and positions vary with the definitions and the
            // ACD system.
            data_group.Name = "Time in State";

            data_group.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>(10);
            data_group.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();

            // Most columns here pass 65 as their integer; the four percentage columns (Occupancy,
            // Available, Total and External Call Handling) pass 35.
            data_grp_col = new DataGroupItem.DataGroupColumn("TotLogin", ReportColors.TimeInStateHeaderColor, 65, "Total Login", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent logged in.\nFor service group, just agents in primary group.\nFor service group pool, all agents that can service group.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // CallTotal, Talk and Work get the same caption overrides as Total, Talk and Work in
            // Time per Call, and all three pass ColContext.ALL_COLS.
            data_grp_col = new DataGroupItem.DataGroupColumn("CallTotal", ReportColors.TimeInStateHeaderColor, 65, "ACD\nCall Handling", true, DataGroupItem.ColContext.ALL_COLS, true, "Total time agents spent on queued calls\nto this service group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Queued\nCall Handling";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Talk", ReportColors.TimeInStateHeaderColor, 65, "Talk", true, DataGroupItem.ColContext.ALL_COLS, true, "Time agent spends on queued calls, from when the call is first answered\nto when the agent’s phone is disconnected from the call.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Call In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Work", ReportColors.TimeInStateHeaderColor, 65, "Work", true, DataGroupItem.ColContext.ALL_COLS, true, "Time agents spent on wrap-up for queued calls to this service group.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Wrap-Up";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercOccupancy", ReportColors.TimeInStateHeaderColor, 35, "% Occupancy", true, DataGroupItem.ColContext.TOTAL_COL, false, "Percent of time agents were available to take queued calls\nthat was spent on calls to this service group.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Idle is shown as "Ready" on the two systems; its key stays "Idle".
            data_grp_col = new DataGroupItem.DataGroupColumn("Idle", ReportColors.TimeInStateHeaderColor, 65, "Idle", true, DataGroupItem.ColContext.TOTAL_COL, true, "Time agents spent waiting for a call.");
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                data_grp_col.ItemCaption = "Ready";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercAvailable", ReportColors.TimeInStateHeaderColor, 35, "% Available", true, DataGroupItem.ColContext.TOTAL_COL, false, "Percent of time agents were logged in that they were available\nto take calls for this service group.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercCallHandling", ReportColors.TimeInStateHeaderColor, 35, "% Total\nCall Handling", true, DataGroupItem.ColContext.TOTAL_COL, false, "Percent of logged in time that agents spent on queued calls\nfor this service group and direct calls.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercCallHandlingExt", ReportColors.TimeInStateHeaderColor, 35, "% External\nCall Handling", true, DataGroupItem.ColContext.TOTAL_COL, false, "Percent of logged in time that agents spent on queued calls\nfor this service group and external direct calls.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Adds one column for each definition whose State is AgentState.WORK. These land after
            // the fixed percentage columns and before Queue, in the order CustomFieldDefList
            // yields them. Example: a WORK definition with StateNumber 3 and StateName "Survey"
            // yields the key "AfterCallCustom3" and the caption "Work\n-Survey".
            if (CustomFieldDefList != null)
            {
                foreach (CustomFieldDef custom_def in CustomFieldDefList)
                {
                    if (custom_def.State == AgentState.WORK)
                    {
                        // The first flag is is_aspect, so these columns get true only on Avaya.
                        // The system type decides their flag but not whether they exist; every
                        // WORK definition gets a column on every system.
                        data_grp_col = new DataGroupItem.DataGroupColumn(
                            "AfterCallCustom" + custom_def.StateNumber.ToString(), ReportColors.TimeInStateHeaderColor, 65,
                            "Work\n-" + custom_def.StateName,
                            is_aspect,  
                            DataGroupItem.ColContext.ALL_COLS,
                            false,
                            "Time agents spent on after call Work-" + custom_def.StateName + 
                            "\nfor calls to this service group");
                        data_group.DataGroupColItemList.Add(data_grp_col);
                    }
                }
            }

            // Queue, Answer and Hold follow any custom Work columns and use ColContext.ALL_COLS.
            // Queue is also a key in Service Levels, and Hold is also a key in the first two
            // groups.
            data_grp_col = new DataGroupItem.DataGroupColumn("Queue", ReportColors.TimeInStateHeaderColor, 65, "Queue", true, DataGroupItem.ColContext.ALL_COLS, false, "Time queued call spent in queue, for all queued calls\nregardless of how each call left the queue.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Answer", ReportColors.TimeInStateHeaderColor, 65, "Answer", true, DataGroupItem.ColContext.ALL_COLS, false, "Time queued calls spent waiting to be answered.\nIncludes time in queue and time ringing.\nDoes not include any time for calls that were not answered.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Hold", ReportColors.TimeInStateHeaderColor, 65, "Hold", true, DataGroupItem.ColContext.ALL_COLS, false, "Time queued calls spent on hold.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // NonCallWork uses TOTAL_COL and is_aspect, like the custom Other columns that the
            // next loop places right after it.
            data_grp_col = new DataGroupItem.DataGroupColumn("NonCallWork", ReportColors.TimeInStateHeaderColor, 65, "Non-Call Work", is_aspect, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent in non-call work.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Each non-call work (Other) state gets a column here under the key prefix
            // "NonCallCustom". The Unavailable loops below use the same prefix, so the key depends
            // only on StateNumber and not on whether the state is Other or Unavailable.
            if (CustomFieldDefList != null)
            {
                // Example: an OTHER definition with StateNumber 5 and StateName "Email" gives the
                // key "NonCallCustom5" and the caption "Non-Call Work\n-Email". It uses
                // ColContext.TOTAL_COL, where the custom Work columns above use ALL_COLS.
                foreach (CustomFieldDef custom_def in CustomFieldDefList)
                {
                    if (custom_def.State == AgentState.OTHER)
                    {
                        data_grp_col = new DataGroupItem.DataGroupColumn(
                            "NonCallCustom" + custom_def.StateNumber.ToString(), ReportColors.TimeInStateHeaderColor, 65,
                            "Non-Call Work\n-" + custom_def.StateName,
                            is_aspect,
                            DataGroupItem.ColContext.TOTAL_COL, false,
                            "Time agents spent in non-call Work-" + custom_def.StateName + " state");
                        data_group.DataGroupColItemList.Add(data_grp_col);
                    }
                }
            }

            // Both branches add a column keyed "Unavailable" with the same integer, context and
            // flags; only the caption and text differ. The caption is "Not Ready" for OPSFF and
            // OPENSCAPE_VOICE and "Unavailable" otherwise, so lookups by key do not depend on the
            // wording.
            if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
            {
                data_grp_col = new DataGroupItem.DataGroupColumn("Unavailable", ReportColors.TimeInStateHeaderColor, 65, "Not Ready", true, DataGroupItem.ColContext.TOTAL_COL, true, "Time agents spent in Not Ready\nand any custom state designated as Not Ready.");
                data_group.DataGroupColItemList.Add(data_grp_col);
            }
            else
            {
                data_grp_col = new DataGroupItem.DataGroupColumn("Unavailable", ReportColors.TimeInStateHeaderColor, 65, "Unavailable", true, DataGroupItem.ColContext.TOTAL_COL, true, "Time agents spent unavailable\nand any custom state designated as unavailable.");
                data_group.DataGroupColItemList.Add(data_grp_col);
            }
            // On OPSFF and OPENSCAPE_VOICE this loop takes only UNAVAILABLE definitions in the
            // NOT_READY category. ASSIGNMENT, MEETING and TRAINING ones are picked up by later
            // loops so each lands after its own fixed column. Any other category gets no column on
            // those two systems. On every other system, each UNAVAILABLE definition is added here
            // whatever its category, and the three later loops add nothing.
            if (CustomFieldDefList != null)
            {
                foreach (CustomFieldDef custom_def in CustomFieldDefList)
                {
                    if (custom_def.State == AgentState.UNAVAILABLE)
                    {
                        if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                        {
                            // Worked case on OPENSCAPE_VOICE: a definition with StateNumber 9,
                            // category NOT_READY and StateName "Break" gives the key
                            // "NonCallCustom9". Its caption is
                            // CustomDisplayCategoryToString(NOT_READY), a newline and "-Break".
                            // Its first flag is true regardless of system.
                            if (custom_def.DisplayCategory == CustomDisplayCategory.NOT_READY)
                            {
                                data_grp_col = new DataGroupItem.DataGroupColumn(
                                    "NonCallCustom" + custom_def.StateNumber.ToString(), ReportColors.TimeInStateHeaderColor, 65,
                                    ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) + "\n-" + custom_def.StateName,
                                    true,
                                    DataGroupItem.ColContext.TOTAL_COL, false,
                                    "Time agents spent in " + ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) +
                                    "-" + custom_def.StateName + " state");
                                data_group.DataGroupColItemList.Add(data_grp_col);

                            }
                        }
                        else
                        {
                            // On other systems the caption starts with the fixed text
                            // "Unavailable\n-". The definition from the example above would read
                            // "Unavailable\n-Break" here, with the same key "NonCallCustom9",
                            // placed right after the Unavailable column.
                            data_grp_col = new DataGroupItem.DataGroupColumn(
                                    "NonCallCustom" + custom_def.StateNumber.ToString(), ReportColors.TimeInStateHeaderColor, 65,
                                    "Unavailable\n-" + custom_def.StateName,
                                    true,
                                    DataGroupItem.ColContext.TOTAL_COL, false,
                                    "Time agents spent in Unavailable-" + custom_def.StateName + " state");
                            data_group.DataGroupColItemList.Add(data_grp_col);
                        }
                    }
                }
            }


            // Primary, Secondary, Assignment, Meeting and Training take include_direct, so their
            // first flag is true only on OPSFF and OPENSCAPE_VOICE. Those are the only systems for
            // which the category loops below can add columns.
            data_grp_col = new DataGroupItem.DataGroupColumn("Primary", ReportColors.TimeInStateHeaderColor, 65, "Primary", include_direct, DataGroupItem.ColContext.TOTAL_COL, false, "Time spent on queued calls plus any time in wrap-up, ready\nand any time spent in a custom state designated as Primary.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Secondary", ReportColors.TimeInStateHeaderColor, 65, "Secondary", include_direct, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on direct calls, in Other states,\nand any time spent in custom state designated as Secondary.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Other passes true on every system and sits between Secondary and Assignment. Custom
            // OTHER-state columns are not placed here; they were added after NonCallWork.
            data_grp_col = new DataGroupItem.DataGroupColumn("Other", ReportColors.TimeInStateHeaderColor, 65, "Other", true, DataGroupItem.ColContext.TOTAL_COL, true, "Time agent's phone spent in misc. states such as Ringing and Offhook");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("Assignment", ReportColors.TimeInStateHeaderColor, 65, "Assignment", include_direct, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent in any custom state designated as Assignment.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Same construction as the NOT_READY loop, filtered to the ASSIGNMENT category, so
            // these columns follow the fixed Assignment column. A definition has one
            // DisplayCategory, so it can match at most one of the four category loops even though
            // each loop walks the whole list.
            if (CustomFieldDefList != null)
            {
                foreach (CustomFieldDef custom_def in CustomFieldDefList)
                {
                    if (custom_def.State == AgentState.UNAVAILABLE)
                    {
                        if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                        {
                            if (custom_def.DisplayCategory == CustomDisplayCategory.ASSIGNMENT)
                            {
                                data_grp_col = new DataGroupItem.DataGroupColumn(
                                    "NonCallCustom" + custom_def.StateNumber.ToString(), ReportColors.TimeInStateHeaderColor, 65,
                                    ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) + "\n-" + custom_def.StateName,
                                    true,
                                    DataGroupItem.ColContext.TOTAL_COL, false,
                                    "Time agents spent in " + ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) +
                                    "-" + custom_def.StateName + " state");
                                data_group.DataGroupColItemList.Add(data_grp_col);

                            }
                        }
                    }
                }
            }

            data_grp_col = new DataGroupItem.DataGroupColumn("Meeting", ReportColors.TimeInStateHeaderColor, 65, "Meeting", include_direct, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent in any custom state designated as Meeting.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Places MEETING-category UNAVAILABLE definitions right after the fixed Meeting
            // column, on the two systems only.
            if (CustomFieldDefList != null)
            {
                foreach (CustomFieldDef custom_def in CustomFieldDefList)
                {
                    if (custom_def.State == AgentState.UNAVAILABLE)
                    {
                        if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                        {
                            if (custom_def.DisplayCategory == CustomDisplayCategory.MEETING)
                            {
                                data_grp_col = new DataGroupItem.DataGroupColumn(
                                    "NonCallCustom" + custom_def.StateNumber.ToString(), ReportColors.TimeInStateHeaderColor, 65,
                                    ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) + "\n-" + custom_def.StateName,
                                    true,
                                    DataGroupItem.ColContext.TOTAL_COL, false,
                                    "Time agents spent in " + ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) +
                                    "-" + custom_def.StateName + " state");
                                data_group.DataGroupColItemList.Add(data_grp_col);

                            }
                        }
                    }
                }
            }

            data_grp_col = new DataGroupItem.DataGroupColumn("Training", ReportColors.TimeInStateHeaderColor, 65, "Training", include_direct, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent in any custom state designated as Training.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Last custom loop: it places TRAINING-category UNAVAILABLE definitions after
            // Training. No later column in this method depends on CustomFieldDefList.
            if (CustomFieldDefList != null)
            {
                foreach (CustomFieldDef custom_def in CustomFieldDefList)
                {
                    if (custom_def.State == AgentState.UNAVAILABLE)
                    {
                        if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
                        {
                            if (custom_def.DisplayCategory == CustomDisplayCategory.TRAINING)
                            {
                                data_grp_col = new DataGroupItem.DataGroupColumn(
                                    "NonCallCustom" + custom_def.StateNumber.ToString(), ReportColors.TimeInStateHeaderColor, 65,
                                    ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) + "\n-" + custom_def.StateName,
                                    true,
                                    DataGroupItem.ColContext.TOTAL_COL, false,
                                    "Time agents spent in " + ACDTypesUtil.CustomDisplayCategoryToString(custom_def.DisplayCategory) +
                                    "-" + custom_def.StateName + " state");
                                data_group.DataGroupColItemList.Add(data_grp_col);

                            }
                        }
                    }
                }
            }

            // The Non-ACD block repeats the key names used in Calls and Time per Call but passes
            // 65. Only NonACD itself has a second flag of true.
            data_grp_col = new DataGroupItem.DataGroupColumn("NonACD", ReportColors.TimeInStateHeaderColor, 65, "Non-ACD", true, DataGroupItem.ColContext.TOTAL_COL, true, "Total time agents spent on direct calls.");
            // The operands are in the opposite order from the earlier tests, but the condition is
            // the same: OPENSCAPE_VOICE or OPSFF.
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "Direct";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDIn", ReportColors.TimeInStateHeaderColor, 65, "Non-ACD In", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on incoming direct calls.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "Direct In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDInExt", ReportColors.TimeInStateHeaderColor, 65, "Non-ACD In\nExternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on incoming direct calls from external numbers.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "Direct In\nExternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDInInt", ReportColors.TimeInStateHeaderColor, 65, "Non-ACD In\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on incoming direct calls\nfrom internal extensions, not external numbers.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "Direct In\nInternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOut", ReportColors.TimeInStateHeaderColor, 65, "Non-ACD Out", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on outgoing direct calls.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "Direct Out";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOutExt", ReportColors.TimeInStateHeaderColor, 65, "Non-ACD Out\nExternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on outgoing direct calls to external numbers.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "Direct Out\nExternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("NonACDOutInt", ReportColors.TimeInStateHeaderColor, 65, "Non-ACD Out\nInternal", true, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on outgoing direct calls\nto internal extensions, not external numbers.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "Direct Out\nInternal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // As in the other groups, the 2nd-line columns take include_agg and so get false as
            // first flag on OPSFF.
            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACD", ReportColors.TimeInStateHeaderColor, 65, "2nd Line\nNon-ACD", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on calls directly to or from the 2nd line\nof an agent, not through a service group.");
            // Despite its indentation, the next statement is this if's body, so the "2nd
            // Line\nDirect" caption is applied only on the two systems, like every other override.
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
            data_grp_col.ItemCaption = "2nd Line\nDirect";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDIn", ReportColors.TimeInStateHeaderColor, 65, "2nd Line\nNon-ACD In", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on incoming calls directly to the 2nd line\nof an agent in this service group’s primary group,\n received through the service group.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "2nd Line\nDirect In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDInExt", ReportColors.TimeInStateHeaderColor, 65, "2nd Line Non-ACD\nIn External", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on incoming calls directly to the 2nd line\nof an agent in this service group’s primary group\nfrom an external number (not an extension).");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "2nd Line Direct\nIn External";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDInInt", ReportColors.TimeInStateHeaderColor, 65, "2nd Line Non-ACD\nIn Internal", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on incoming calls directly to the 2nd line\nof an agent in this service group’s primary group\nfrom another extension.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "2nd Line Direct\nIn Internal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOut", ReportColors.TimeInStateHeaderColor, 65, "2nd Line\nNon-ACD Out", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on outgoing calls initiated by an agent\non their 2nd line in this service group’s primary group.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "2nd Line\nDirect Out";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOutExt", ReportColors.TimeInStateHeaderColor, 65, "2nd Line Non-ACD\nOut External", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on outgoing calls initiated by an agent on their 2nd line\nin this service group’s primary group to an external number.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "2nd Line Direct\nOut External";
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineNonACDOutInt", ReportColors.TimeInStateHeaderColor, 65, "2nd Line Non-ACD\nOut Internal", include_agg, DataGroupItem.ColContext.TOTAL_COL, false, "Time agents spent on outgoing calls initiated by an agent\non their 2nd line in this service group’s primary group\nto an internal number.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "2nd Line Direct\nOut Internal";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Last column of Time in State and, like its counterparts in the other groups, the
            // only 2nd-line column with ColContext.ALL_COLS.
            data_grp_col = new DataGroupItem.DataGroupColumn("2ndLineTalk", ReportColors.TimeInStateHeaderColor, 65, "2nd Line\nACD Talk", include_agg, DataGroupItem.ColContext.ALL_COLS, false, "Time agents spent on queued calls transferred to an agent’s 2nd line\nand answered by an agent in this service group’s primary group.");
            if (acd_system == AcdSystemType.OPENSCAPE_VOICE || acd_system == AcdSystemType.OPSFF)
                data_grp_col.ItemCaption = "2nd Line\nCall In";
            data_group.DataGroupColItemList.Add(data_grp_col);

            // Key suffix "ACD", unlike the group Name "Time in State". Any code that addresses
            // this group by suffix must use "ACD".
            data_group.GridGroupKeySuffix = "ACD";
            data_group.GridGroupCaptionSuffix = "--\nTime in State";

            data_group.ItemBackColor = ReportColors.TimeInStateHeaderColor;
            // Third group appended, after every custom-state column has been spliced into its
            // column list.
            DataGroupItemList.Add(data_group);

            // SERVICE LEVEL COLUMNS
            data_group = new DataGroupItem();
            // Seven fixed columns with no caption overrides and no custom-state columns. It is the
            // only group where every column's second flag is true. Only Queue and MaxAbandonTime
            // change with the system, through include_agg.
            data_group.Name = "Service Levels";

            data_group.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();

            // The key "Queue" also names a Time in State column. On OPSFF this one gets false as
            // first flag, while the Time in State one gets true.
            data_grp_col = new DataGroupItem.DataGroupColumn("Queue", ReportColors.ServiceLevelsHeaderColor, 37, "Average Time\nIn Queue (secs)", include_agg, DataGroupItem.ColContext.ALL_COLS, true, "Average time in queue per queued call, for calls that\nhave been sent to an agent.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // MaxTimeInQueue and MaxCallsInQueue are the only TOTAL_COL columns here; the other
            // five pass ALL_COLS.
            data_grp_col = new DataGroupItem.DataGroupColumn("MaxTimeInQueue", ReportColors.ServiceLevelsHeaderColor, 37, "Maximum Time\nIn Queue (secs)", true, DataGroupItem.ColContext.TOTAL_COL, true, "The longest time that any call was queue for this service group.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("MaxCallsInQueue", ReportColors.ServiceLevelsHeaderColor, 30, "Maximum Calls\nIn Queue", true, DataGroupItem.ColContext.TOTAL_COL, true, "The maximum number of calls that were queued for this service group.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("AvgAnswerTime", ReportColors.ServiceLevelsHeaderColor, 30, "Average Answer\nTime (secs)", true, DataGroupItem.ColContext.ALL_COLS, true, "Average time that calls were queued/ringing\nbefore being answered");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("PercAnsweredAtLevel", ReportColors.ServiceLevelsHeaderColor, 35, "% Answered w/in\nService Level", true, DataGroupItem.ColContext.ALL_COLS, true, "Percent of queued calls answered that met the answer service level.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            data_grp_col = new DataGroupItem.DataGroupColumn("AvgAbandonTime", ReportColors.ServiceLevelsHeaderColor, 30, "Average Abandon\nTime (secs)", true, DataGroupItem.ColContext.ALL_COLS, true, "Average time that calls were queued/ringing before abandoned\nwhile waiting in this service group.\nTime may include time queued for previous service groups for calls.");
            data_group.DataGroupColItemList.Add(data_grp_col);

            // MaxAbandonTime takes include_agg, while AvgAbandonTime just above takes true. On
            // OPSFF, then, the average and maximum abandon columns get different first flags.
            data_grp_col = new DataGroupItem.DataGroupColumn("MaxAbandonTime", ReportColors.ServiceLevelsHeaderColor, 37, "Maximum Abandon\nTime (secs)", include_agg, DataGroupItem.ColContext.ALL_COLS, true, "The longest time that any call was queued/ringing before abandoned\nwhile waiting in this service group.\nTime may include time queued for previous service groups for the call.");
            data_group.DataGroupColItemList.Add(data_grp_col);


            // Key suffix "SvcLevel" for this group, which is named "Service Levels".
            data_group.GridGroupKeySuffix = "SvcLevel";
            data_group.GridGroupCaptionSuffix = "--\nService Levels";

            data_group.ItemBackColor = ReportColors.ServiceLevelsHeaderColor;
            // Fourth and last group. It is appended after the three above, and the method ends
            // with all four groups in DataGroupItemList in the order added.
            DataGroupItemList.Add(data_group);

        }
    }
}
