/*
 * Builds the category and activity pick lists for the historical agent and service-group activity
 * reports. Entries and display labels are chosen by report type and by the ACD system the object
 * was constructed with. LoadActivityData fills category_list first and then activity_list, either
 * from a fixed catalogue or from descriptors passed in, whose names it rewrites and de-duplicates.
 * Every label comes from EventTypeToString, which maps an event type plus an optional custom state
 * number to text, looking up custom state names through CustomName in custom_field_def_list. The
 * category ids 1 to 4 set in LoadCategories are the last argument of each catalogue entry, tying
 * activities to categories.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Peltaro.OnTraqReportViewer.Common;
using DrameTix;

namespace Peltaro.OnTraqReportViewer.Views
{
	/// <summary>
	/// Declares no state of its own; every list and setting it reads or writes comes through the
	/// ActivityReportLayout base and its constructor.
	/// </summary>
	public class AgentOrSGActivityData : Peltaro.OnTraqReportViewer.Common.ActivityReportLayout
	{	
		/// <summary>
		/// Passes all three settings to the base; nothing is loaded until LoadActivityData is
		/// called.
		/// </summary>
		public AgentOrSGActivityData(DrameTix.AcdSystemType acd_system, 
									 List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef> custom_field_defs,
									 Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType report_type) : base(acd_system, custom_field_defs, report_type)
		{
		}

		/// <summary>
		/// Rebuilds category_list from scratch, so repeated calls do not accumulate entries. The
		/// resulting ids in order are 0, 1, 4, 2, 3 for a non-OPSFF agent report; 0, 1, 2, 3 for an
		/// OPSFF agent report; and 0, 2, 3 for a service-group report.
		/// </summary>
		private void LoadCategories()
		{
			category_list = new List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc>();

			category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(0, "(All Categories)"));
			// The agent-states and second-line categories apply only to the agent report, so the
			// service-group report skips them.
			if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport)
			{
				category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(1, "Agent States"));

				if (acd_system != AcdSystemType.OPSFF)
				{
					category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(4, "2nd Line Events"));
				}
			}

			category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(2, "Alarms"));
			category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(3, "System Events"));
		}

		/// <summary>
		/// Appends the fixed activity catalogue to activity_list. Each entry carries the event id,
		/// a custom state number (0 for the generic state), a label, and the category id from
		/// LoadCategories: 1 for agent states, 4 for second-line events, 3 for system events and 2
		/// for alarms.
		/// </summary>
		private void LoadActivities()
		{
			// These two values act only as flags below. A non-zero value means a default custom
			// state exists for that base state, which switches the generic entries to the umbrella
			// "- All States" and "- All Alarms" labels.
			Int32 custom_work_state = 0;
			Int32 custom_work_not_ready_state = 0;
			// If several definitions are the default for the same state, the last one in the list
			// wins; for example, defaults numbered 3 then 5 leave 5. A default whose StateNumber
			// is 0 cannot be told apart from having none.
			foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef custom_item in custom_field_def_list)
			{
				if (custom_item.State == DrameTix.AgentState.WORK && custom_item.StateDefault)
					custom_work_state = custom_item.StateNumber;

				if (custom_item.State == DrameTix.AgentState.UNAVAILABLE && custom_item.StateDefault)
					custom_work_not_ready_state = custom_item.StateNumber;
			}

			// Two fixed pseudo-entries lead the list: id 10000 clears the selection and id 0
			// selects everything, and neither belongs to a category.
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc(10000, 0, "(Clear Activites)", 0));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc(          0, 0, "(All Activities)", 0));
			if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_LOGGED_IN,  0, EventTypeToString(eventType.AGENT_LOGGED_IN), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_LOGGED_OUT, 0, EventTypeToString(eventType.AGENT_LOGGED_OUT), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IN_TALK, 0, EventTypeToString(eventType.AGENT_IN_TALK), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IS_IDLE, 0, EventTypeToString(eventType.AGENT_IS_IDLE), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_ON_OUTGOING_NONACD_CALL, 0, EventTypeToString(eventType.AGENT_ON_OUTGOING_NONACD_CALL), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_ON_INCOMING_NONACD_CALL, 0, EventTypeToString(eventType.AGENT_ON_INCOMING_NONACD_CALL), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IN_OTHER_STATE, 0, EventTypeToString(eventType.AGENT_IN_OTHER_STATE), 1));
				// When custom unavailable states exist, the generic entry becomes an umbrella over
				// them, labelled by system. The custom entries themselves are added in the loop
				// further down.
				if (custom_work_not_ready_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IS_UNAVAILABLE, 0, EventTypeToString(eventType.AGENT_IS_UNAVAILABLE), 1));
				else if (acd_system == AcdSystemType.HIPATH_4000)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IS_UNAVAILABLE, 0, "Unavailable - All States", 1));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IS_UNAVAILABLE, 0, "Not Ready - All States", 1));
				if (custom_work_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IN_WORK, 0, EventTypeToString(eventType.AGENT_IN_WORK), 1));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IN_WORK, 0, "Work - All States", 1));
				// Second-line events go to category 4, which LoadCategories also omits for OPSFF,
				// so these entries and their category stay in step.
				if (acd_system != AcdSystemType.OPSFF)
				{
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SECOND_LINE_ACD_CALL, 0, EventTypeToString(eventType.SECOND_LINE_ACD_CALL), 4));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SECOND_LINE_CALL_IN, 0, EventTypeToString(eventType.SECOND_LINE_CALL_IN), 4));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SECOND_LINE_CALL_OUT, 0, EventTypeToString(eventType.SECOND_LINE_CALL_OUT), 4));
				}
				// Adds one entry per custom UNAVAILABLE or WORK definition, whether default or
				// not, each keyed by the base event plus its StateNumber. Definitions for other
				// states are skipped.
				foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef custom_item in custom_field_def_list)
				{
					if (custom_item.State == DrameTix.AgentState.UNAVAILABLE)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IS_UNAVAILABLE, custom_item.StateNumber, EventTypeToString(eventType.AGENT_IS_UNAVAILABLE, custom_item.StateNumber), 1));
					else if (custom_item.State == DrameTix.AgentState.WORK)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IN_WORK, custom_item.StateNumber, EventTypeToString(eventType.AGENT_IN_WORK, custom_item.StateNumber), 1));
				}
			}

			// System events are added for both report types; HIPATH_4000 also gets the
			// emergency-mode and monitoring events, placed in between.
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SERVER_STARTUP, 0, EventTypeToString(eventType.SERVER_STARTUP), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.DATA_MODEL_STARTED, 0, EventTypeToString(eventType.DATA_MODEL_STARTED), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.DATA_MODEL_STOPPED, 0, EventTypeToString(eventType.DATA_MODEL_STOPPED), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SERVER_LOST_CONNECTION_TO_SWITCH, 0, EventTypeToString(eventType.SERVER_LOST_CONNECTION_TO_SWITCH), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SERVER_CONNECTED_TO_SWITCH, 0, EventTypeToString(eventType.SERVER_CONNECTED_TO_SWITCH), 3));
			if (acd_system == AcdSystemType.HIPATH_4000)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.IPDA_START_EMERGENCY_MODE, 0, EventTypeToString(eventType.IPDA_START_EMERGENCY_MODE), 3));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.IPDA_END_EMERGENCY_MODE, 0, EventTypeToString(eventType.IPDA_END_EMERGENCY_MODE), 3));
			}
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.DATABASE_DISCONNECTED, 0, EventTypeToString(eventType.DATABASE_DISCONNECTED), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.DATABASE_RECONNECTED, 0, EventTypeToString(eventType.DATABASE_RECONNECTED), 3));
			if (acd_system == AcdSystemType.HIPATH_4000)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.STARTED_MONITORING, 0, EventTypeToString(eventType.STARTED_MONITORING), 3));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.STOPPED_MONITORING, 0, EventTypeToString(eventType.STOPPED_MONITORING), 3));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.UNABLE_TO_MONITOR, 0, EventTypeToString(eventType.UNABLE_TO_MONITOR), 3));
			}

			// Alarm entries differ by report type: agent reports get state time alarms, including
			// the custom ones, and service-group reports get queue and service-level alarms. Any
			// other report type gets no alarms.
			if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentActivityReport)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_IDLE_TIME, 0, EventTypeToString(eventType.AGENT_IDLE_TIME), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_TALK_TIME, 0, EventTypeToString(eventType.AGENT_TALK_TIME), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_NONACD_TIME, 0, EventTypeToString(eventType.AGENT_NONACD_TIME), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_OTHER_TIME, 0, EventTypeToString(eventType.AGENT_OTHER_TIME), 2));
				if (custom_work_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_WORK_TIME, 0, EventTypeToString(eventType.AGENT_WORK_TIME), 2));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_WORK_TIME, 0, "Work Time - All Alarms", 2));
				if (custom_work_not_ready_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_UNAVAILABLE_TIME, 0, EventTypeToString(eventType.AGENT_UNAVAILABLE_TIME), 2));
				else if (acd_system == AcdSystemType.HIPATH_4000)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_UNAVAILABLE_TIME, 0, "Unavailable Time - All Alarms", 2));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_UNAVAILABLE_TIME, 0, "Not Ready Time - All Alarms", 2));

				// Uses the same pairing as the state loop above but with the time-alarm events, so
				// each custom state yields both a state entry and an alarm entry.
				foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef custom_item in custom_field_def_list)
				{
					if (custom_item.State == DrameTix.AgentState.UNAVAILABLE)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_UNAVAILABLE_TIME, custom_item.StateNumber, EventTypeToString(eventType.AGENT_UNAVAILABLE_TIME, custom_item.StateNumber), 2));
					else if (custom_item.State == DrameTix.AgentState.WORK)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AGENT_WORK_TIME, custom_item.StateNumber, EventTypeToString(eventType.AGENT_WORK_TIME, custom_item.StateNumber), 2));
				}
			}
			else if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_SVC_LEVEL_QTR_HOUR, 0, EventTypeToString(eventType.SVC_GROUP_SVC_LEVEL_QTR_HOUR), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_SVC_LEVEL_HOUR, 0, EventTypeToString(eventType.SVC_GROUP_SVC_LEVEL_HOUR), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_SVC_LEVEL_SESSION, 0, EventTypeToString(eventType.SVC_GROUP_SVC_LEVEL_SESSION), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_SVC_LEVEL_DAY, 0, EventTypeToString(eventType.SVC_GROUP_SVC_LEVEL_DAY), 2));
				// Average queue time alarms are left out for OPSFF.
				if (acd_system != AcdSystemType.OPSFF)
				{
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_AVG_QUEUE_TIME_QTR_HOUR, 0, EventTypeToString(eventType.SVC_GROUP_AVG_QUEUE_TIME_QTR_HOUR), 2));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_AVG_QUEUE_TIME_HOUR, 0, EventTypeToString(eventType.SVC_GROUP_AVG_QUEUE_TIME_HOUR), 2));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_AVG_QUEUE_TIME_SESSION, 0, EventTypeToString(eventType.SVC_GROUP_AVG_QUEUE_TIME_SESSION), 2));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_AVG_QUEUE_TIME_DAY, 0, EventTypeToString(eventType.SVC_GROUP_AVG_QUEUE_TIME_DAY), 2));
				}
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_TOTAL_CALLS_IN_QUEUE, 0, EventTypeToString(eventType.SVC_GROUP_TOTAL_CALLS_IN_QUEUE), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_OLDEST_CALL, 0, EventTypeToString(eventType.SVC_GROUP_OLDEST_CALL), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_TOTAL_AGENTS_LOGGED_IN, 0, EventTypeToString(eventType.SVC_GROUP_TOTAL_AGENTS_LOGGED_IN), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SVC_GROUP_AGENTS_IN_IDLE, 0, EventTypeToString(eventType.SVC_GROUP_AGENTS_IN_IDLE), 2));
			}
		}

		/// <summary>
		/// Builds both lists from the fixed catalogue; categories are rebuilt while activities are
		/// appended.
		/// </summary>
		public void LoadActivityData()
		{
			LoadCategories();
			LoadActivities();
		}

        /// <summary>
        /// Uses the caller's descriptors instead of the catalogue. Each descriptor's Name is
        /// overwritten in place with the label from EventTypeToString, so the objects passed in are
        /// changed too. A descriptor whose resulting label repeats an earlier one is dropped and
        /// the first is kept, so two descriptors that both yield an empty label also collapse to
        /// one.
        /// </summary>
        public void LoadActivityData(List<BaseReportLayout.ColumnGroupDesc> categoryList, List<BaseReportLayout.ActivityDesc> actDescList)
        {
            LoadCategories();

            // Holds the labels already accepted; each check is a linear Contains over this list.
            ArrayList actArrayList = new ArrayList();

            // Build dropdown items for each activity.  Remove duplicates as a result of concatenating multiple values
            activity_list = new List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc>();
            foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc actDesc in actDescList)
            {
                // The Custom number selects a custom state label wherever EventTypeToString
                // supports one.
                actDesc.Name = this.EventTypeToString((eventType)actDesc.Activity, actDesc.Custom);

                if (!actArrayList.Contains(actDesc.Name))
                {
                    actArrayList.Add(actDesc.Name);
                    activity_list.Add(actDesc);
                }
            }
        }

		/// <summary>
		/// Returns the generic, non-custom label.
		/// </summary>
		private string EventTypeToString(eventType eEvent)
		{
			return EventTypeToString(eEvent, 0);
		}

		/// <summary>
		/// Maps an event to its display label for the current ACD system, with OPSFF and
		/// OPENSCAPE_VOICE sharing one wording and other systems using another where they differ.
		/// customStateNumber matters only for the work and unavailable events and their time
		/// alarms, where a positive number replaces the label with the custom state name. Unlisted
		/// events fall back to the enum's ToString text, and some branches leave the result empty.
		/// </summary>
		public string EventTypeToString(eventType eEvent, int customStateNumber)
		{
			string result = String.Empty;

			switch (eEvent)
			{
				case eventType.AGENT_LOGGED_IN:
					result = "Logged In";
					break;
				case eventType.AGENT_LOGGED_OUT:
					result = "Logged Out";
					break;
				case eventType.AGENT_IN_TALK:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Call In State";
					else
						result = "Talk State";
					break;
				case eventType.AGENT_IN_WORK:
					// A custom work state is named only for HIPATH_4000; on any other system a
					// positive number leaves the label empty.
					if (customStateNumber > 0)
					{
						if (acd_system == AcdSystemType.HIPATH_4000)
							result = CustomName(customStateNumber) + " State";
					}
					else
					{
						if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
							result = "Wrap-Up State";
						else
							result = "Work State";
					}
					break;
				case eventType.AGENT_IS_IDLE:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Ready";
					else
						result = "Idle State";
					break;
				case eventType.AGENT_IS_UNAVAILABLE:
					// Unlike the work case, custom unavailable names are used on every system. For
					// example, if definition 7 is named Break, number 7 gives "Break State".
					if (customStateNumber > 0)
						result = CustomName(customStateNumber) + " State";
					else
					{
						if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
							result = "Not Ready State";
						else
							result = "Unavailable State";
					}
					break;
				case eventType.AGENT_ON_OUTGOING_NONACD_CALL:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Direct Out";
					else
						result = "Non-ACD Call Out";
					break;
				case eventType.AGENT_ON_INCOMING_NONACD_CALL:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Direct In";
					else
						result = "Non-ACD Call In";
					break;
				case eventType.AGENT_IN_OTHER_STATE:
					result = "Other State";
					break;
				// Second-line labels exist only for OPENSCAPE_VOICE and HIPATH_4000; other systems
				// get an empty string.
				case eventType.SECOND_LINE_CALL_OUT:
					if (acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "2nd Line Direct Out";
					else if (acd_system == AcdSystemType.HIPATH_4000)
						result = "2nd Line Call Out";
					break;
				case eventType.SECOND_LINE_CALL_IN:
					if (acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "2nd Line Direct In";
					else if (acd_system == AcdSystemType.HIPATH_4000)
						result = "2nd Line Call In";
					break;
				case eventType.SECOND_LINE_ACD_CALL:
					if (acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "2nd Line Call In";
					else if (acd_system == AcdSystemType.HIPATH_4000)
						result = "2nd Line Talk";
					break;
				case eventType.SERVER_STARTUP:
					result = "OnTraQ Server Started";
					break;
				case eventType.DATA_MODEL_STARTED:
					result = "Data Stream Started";
					break;
				case eventType.DATA_MODEL_STOPPED:
					result = "Data Stream Stopped";
					break;
				case eventType.SERVER_LOST_CONNECTION_TO_SWITCH:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Lost CTI Server Connection";
					else
						result = "Lost Unify CAP Connection";
					break;
				case eventType.SERVER_CONNECTED_TO_SWITCH:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Connected to CTI Server";
					else
						result = "Connected to Unify CAP";
					break;
				case eventType.IPDA_START_EMERGENCY_MODE:
					result = "Started Emergency Mode";
					break;
				case eventType.IPDA_END_EMERGENCY_MODE:
					result = "Ended Emergency Mode";
					break;
				case eventType.DATABASE_DISCONNECTED:
					result = "Database Connection Lost";
					break;
				case eventType.DATABASE_RECONNECTED:
					result = "Database Connection Restored";
					break;
				case eventType.STARTED_MONITORING:
					result = "Started Monitoring";
					break;
				case eventType.STOPPED_MONITORING:
					result = "Stopped Monitoring";
					break;
				case eventType.UNABLE_TO_MONITOR:
					result = "Unable to Start Monitor";
					break;
				case eventType.AGENT_IDLE_TIME:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Ready Time Alarm";
					else
						result = "Idle Time Alarm";
					break;
				// As with the unavailable time alarm, a positive custom number uses the custom
				// name on every system, unlike the AGENT_IN_WORK state label.
				case eventType.AGENT_WORK_TIME:
					if (customStateNumber > 0)
						result = CustomName(customStateNumber) + " Time Alarm";
					else
					{
						if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
							result = "Wrap-Up Time Alarm";
						else
							result = "Work Time Alarm";
					}
					break;
				case eventType.AGENT_TALK_TIME:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Call In Time Alarm";
					else
						result = "Talk Time Alarm";
					break;
				case eventType.AGENT_UNAVAILABLE_TIME:
					if (customStateNumber > 0)
						result = CustomName(customStateNumber) + " Time Alarm";
					else
					{
						if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
							result = "Not Ready Time Alarm";
						else
							result = "Unavailable Time Alarm";
					}
					break;
				case eventType.AGENT_NONACD_TIME:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Direct Time Alarm";
					else
						result = "Non-ACD Call Time Alarm";
					break;
				case eventType.AGENT_OTHER_TIME:
					result = "Other Time Alarm";
					break;
				case eventType.SVC_GROUP_SVC_LEVEL_QTR_HOUR:
					result = "Service Level Qtr Hour Alarm";
					break;
				case eventType.SVC_GROUP_SVC_LEVEL_HOUR:
					result = "Service Level Hour Alarm";
					break;
				case eventType.SVC_GROUP_SVC_LEVEL_SESSION:
					result = "Service Level Session Alarm";
					break;
				case eventType.SVC_GROUP_SVC_LEVEL_DAY:
					result = "Service Level Day Alarm";
					break;
				case eventType.SVC_GROUP_AVG_QUEUE_TIME_QTR_HOUR:
					result = "Queue Time Qtr Hour Alarm";
					break;
				case eventType.SVC_GROUP_AVG_QUEUE_TIME_HOUR:
					result = "Queue Time Hour Alarm";
					break;
				case eventType.SVC_GROUP_AVG_QUEUE_TIME_SESSION:
					result = "Queue Time Session Alarm";
					break;
				case eventType.SVC_GROUP_AVG_QUEUE_TIME_DAY:
					result = "Queue Time Day Alarm";
					break;
				case eventType.SVC_GROUP_TOTAL_CALLS_IN_QUEUE:
					result = "Calls In Queue Alarm";
					break;
				case eventType.SVC_GROUP_OLDEST_CALL:
					result = "Time In Queue Alarm";
					break;
				case eventType.SVC_GROUP_TOTAL_AGENTS_LOGGED_IN:
					result = "Agents Logged In Alarm";
					break;
				case eventType.SVC_GROUP_AGENTS_IN_IDLE:
					if (acd_system == AcdSystemType.OPSFF || acd_system == AcdSystemType.OPENSCAPE_VOICE)
						result = "Agent Ready Alarm";
					else
						result = "Agents Idle Alarm";
					break;
				case eventType.NONE:
					result = "None";
					break;
				// Any unlisted event yields the enum member's name, or its number if it has no
				// named member.
				default:
					result = eEvent.ToString();
					break;
			}

			return result;
		}

		/// <summary>
		/// Returns the StateName of the first definition whose StateNumber equals custom_num, or an
		/// empty string if none matches. In the no-match case, callers produce only the suffix,
		/// such as " State".
		/// </summary>
		public string CustomName(int custom_num)
		{
			string custom_name = String.Empty;

			foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef custom_field_def in custom_field_def_list)
			{
				if (custom_field_def.StateNumber == custom_num)
				{
					custom_name = custom_field_def.StateName;
					break;
				}
			}

			return custom_name;
		}
	}
}
