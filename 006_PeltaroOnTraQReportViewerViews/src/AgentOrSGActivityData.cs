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
	/// Builds the category and activity filter lists for agent and service-group activity reports;
	/// labels depend on the phone system type and the customer's custom agent states.
	/// </summary>
	public class AgentOrSGActivityData : Peltaro.OnTraqReportViewer.Common.ActivityReportLayout
	{	
		public AgentOrSGActivityData(DrameTix.AcdSystemType acd_system, 
									 List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef> custom_field_defs,
									 Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType report_type) : base(acd_system, custom_field_defs, report_type)
		{
		}

		/// <summary>
		/// Category ids must match the category argument given to each ActivityDesc in
		/// LoadActivities: 1 agent states, 2 alarms, 3 system events, 4 second-line events. Id 0 is
		/// the catch-all entry and is always first.
		/// </summary>
		private void LoadCategories()
		{
			category_list = new List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc>();

			category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(0, "(All Categories)"));
			// Agent states and second-line events only exist for agent detail reports;
			// service-group reports get only the catch-all, alarms and system events.
			if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.AgentDetailReport)
			{
				category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(1, "Agent States"));

				// CtiServer systems get no second-line category, matching the skipped second-line
				// activities in LoadActivities.
				if (acd_system != AcdSystemType.CtiServer)
				{
					category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(4, "2nd Line Events"));
				}
			}

			category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(2, "Alarms"));
			category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(3, "System Events"));
		}

		/// <summary>
		/// Appends to activity_list rather than creating it, so the list must already exist, and
		/// calling this twice adds every entry twice.
		/// </summary>
		private void LoadActivities()
		{
			// A value of 0 means no default custom state of that kind was found; the label choices
			// below depend on this.
			Int32 custom_work_state = 0;
			Int32 custom_work_not_ready_state = 0;
			// If several custom states are flagged as default, the last one in the list wins. The
			// number is only tested against 0, never used as a state.
			foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef custom_item in custom_field_def_list)
			{
				if (custom_item.State == DrameTix.AgentState.Work && custom_item.StateDefault)
					custom_work_state = custom_item.StateNumber;

				if (custom_item.State == DrameTix.AgentState.Unavailable && custom_item.StateDefault)
					custom_work_not_ready_state = custom_item.StateNumber;
			}

			// Id 10000 is a sentinel entry that clears the selection; id 0 selects every activity.
			// Both sit before the real events.
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc(10000, 0, "(Clear Activites)", 0));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc(          0, 0, "(All Activities)", 0));
			if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.AgentDetailReport)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.LogIn,  0, EventTypeToString(eventType.LogIn), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.LogOut, 0, EventTypeToString(eventType.LogOut), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateTalk, 0, EventTypeToString(eventType.StateTalk), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateIdle, 0, EventTypeToString(eventType.StateIdle), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateACDOut, 0, EventTypeToString(eventType.StateACDOut), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateACDIn, 0, EventTypeToString(eventType.StateACDIn), 1));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateOther, 0, EventTypeToString(eventType.StateOther), 1));
				// When custom Unavailable states exist, the plain StateNotReady entry becomes a
				// roll-up covering all of them. Each custom state is then listed separately below
				// with its own state number.
				if (custom_work_not_ready_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateNotReady, 0, EventTypeToString(eventType.StateNotReady), 1));
				else if (acd_system == AcdSystemType.HiPath4000)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateNotReady, 0, "Unavailable - All States", 1));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateNotReady, 0, "Not Ready - All States", 1));
				// Custom Work states get the same roll-up treatment, using the default Work state
				// found above.
				if (custom_work_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateWork, 0, EventTypeToString(eventType.StateWork), 1));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateWork, 0, "Work - All States", 1));
				if (acd_system != AcdSystemType.CtiServer)
				{
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SecondLineBusy, 0, EventTypeToString(eventType.SecondLineBusy), 4));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SecondLineIn, 0, EventTypeToString(eventType.SecondLineIn), 4));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.SecondLineOut, 0, EventTypeToString(eventType.SecondLineOut), 4));
				}
				// Each custom state is added as an entry with the same event id and the custom
				// number as its second value. A custom state with any other AgentState adds
				// nothing.
				foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef custom_item in custom_field_def_list)
				{
					if (custom_item.State == DrameTix.AgentState.Unavailable)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateNotReady, custom_item.StateNumber, EventTypeToString(eventType.StateNotReady, custom_item.StateNumber), 1));
					else if (custom_item.State == DrameTix.AgentState.Work)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StateWork, custom_item.StateNumber, EventTypeToString(eventType.StateWork, custom_item.StateNumber), 1));
				}
			}

			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.ServerStarted, 0, EventTypeToString(eventType.ServerStarted), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StreamStarted, 0, EventTypeToString(eventType.StreamStarted), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StreamStopped, 0, EventTypeToString(eventType.StreamStopped), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.LostCtiConnection, 0, EventTypeToString(eventType.LostCtiConnection), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.FoundCtiConnection, 0, EventTypeToString(eventType.FoundCtiConnection), 3));
			// Emergency mode and stream hold events are offered only for HiPath4000 systems.
			if (acd_system == AcdSystemType.HiPath4000)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.EmergencyModeStarted, 0, EventTypeToString(eventType.EmergencyModeStarted), 3));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.EmergencyModeEnded, 0, EventTypeToString(eventType.EmergencyModeEnded), 3));
			}
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.DatabaseDisconnected, 0, EventTypeToString(eventType.DatabaseDisconnected), 3));
			activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.DatabaseReconnected, 0, EventTypeToString(eventType.DatabaseReconnected), 3));
			if (acd_system == AcdSystemType.HiPath4000)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StreamHoldStarted, 0, EventTypeToString(eventType.StreamHoldStarted), 3));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StreamHoldEnded, 0, EventTypeToString(eventType.StreamHoldEnded), 3));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.StreamHoldFailed, 0, EventTypeToString(eventType.StreamHoldFailed), 3));
			}

			// Agent alarms go to agent detail reports and queue alarms to service-group reports.
			// Other report types get no alarms, though the Alarms category is still listed.
			if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.AgentDetailReport)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.IdleTimeAlarm, 0, EventTypeToString(eventType.IdleTimeAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.TalkTimeAlarm, 0, EventTypeToString(eventType.TalkTimeAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.ACDOutTimeAlarm, 0, EventTypeToString(eventType.ACDOutTimeAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.ACDInTimeAlarm, 0, EventTypeToString(eventType.ACDInTimeAlarm), 2));
				// The Work-time roll-up label is keyed to OtherTimeAlarm, matching the custom Work
				// alarms below, which also use OtherTimeAlarm.
				if (custom_work_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.OtherTimeAlarm, 0, EventTypeToString(eventType.OtherTimeAlarm), 2));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.OtherTimeAlarm, 0, "Work Time - All Alarms", 2));
				if (custom_work_not_ready_state == 0)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.NotReadyTimeAlarm, 0, EventTypeToString(eventType.NotReadyTimeAlarm), 2));
				else if (acd_system == AcdSystemType.HiPath4000)
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.NotReadyTimeAlarm, 0, "Unavailable Time - All Alarms", 2));
				else
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.NotReadyTimeAlarm, 0, "Not Ready Time - All Alarms", 2));

				foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CustomFieldDef custom_item in custom_field_def_list)
				{
					if (custom_item.State == DrameTix.AgentState.Unavailable)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.NotReadyTimeAlarm, custom_item.StateNumber, EventTypeToString(eventType.NotReadyTimeAlarm, custom_item.StateNumber), 2));
					else if (custom_item.State == DrameTix.AgentState.Work)
						activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.OtherTimeAlarm, custom_item.StateNumber, EventTypeToString(eventType.OtherTimeAlarm, custom_item.StateNumber), 2));
				}
			}
			else if (this.activity_report_type == Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType.ServiceGroupReport)
			{
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.RdyQtrHrTimeAlarm, 0, EventTypeToString(eventType.RdyQtrHrTimeAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.RdyHrTimeAlarm, 0, EventTypeToString(eventType.RdyHrTimeAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.RdySessionTimeAlarm, 0, EventTypeToString(eventType.RdySessionTimeAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.RdyDayTimeAlarm, 0, EventTypeToString(eventType.RdyDayTimeAlarm), 2));
				// CtiServer systems get no queue-time alarms.
				if (acd_system != AcdSystemType.CtiServer)
				{
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.QTimeQtrHrTimeAlarm, 0, EventTypeToString(eventType.QTimeQtrHrTimeAlarm), 2));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.QTimeHrTimeAlarm, 0, EventTypeToString(eventType.QTimeHrTimeAlarm), 2));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.QTimeSessionTimeAlarm, 0, EventTypeToString(eventType.QTimeSessionTimeAlarm), 2));
					activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.QTimeDayTimeAlarm, 0, EventTypeToString(eventType.QTimeDayTimeAlarm), 2));
				}
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.CallsQueuedAlarm, 0, EventTypeToString(eventType.CallsQueuedAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.LongestQTimeAlarm, 0, EventTypeToString(eventType.LongestQTimeAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AgentLoggedInAlarm, 0, EventTypeToString(eventType.AgentLoggedInAlarm), 2));
				activity_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)eventType.AgentReadyAlarm, 0, EventTypeToString(eventType.AgentReadyAlarm), 2));
			}
		}

		/// <summary>
		/// Replaces category_list but only appends to activity_list, so repeated calls on one
		/// instance grow the activity list.
		/// </summary>
		public void LoadActivityData()
		{
			LoadCategories();
			LoadActivities();
		}

        /// <summary>
        /// Rebuilds labels for saved activity entries under the current system type and custom
        /// states. Entries whose labels come out the same are collapsed, and the first one seen is
        /// kept. The categoryList argument is not used.
        /// </summary>
        public void LoadActivityData(List<BaseReportLayout.ColumnGroupDesc> categoryList, List<BaseReportLayout.ActivityDesc> actDescList)
        {
            LoadCategories();

            ArrayList actArrayList = new ArrayList();

            // Build dropdown items for each activity.  Remove duplicates as a result of concatenating multiple values
            activity_list = new List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc>();
            foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc actDesc in actDescList)
            {
                // Overwrites Name on the caller's objects, so the passed-in entries are changed
                // too.
                actDesc.Name = this.EventTypeToString((eventType)actDesc.Activity, actDesc.Custom);

                // Entries with an empty label, such as second-line events on systems with no label
                // for them, collapse into one entry.
                if (!actArrayList.Contains(actDesc.Name))
                {
                    actArrayList.Add(actDesc.Name);
                    activity_list.Add(actDesc);
                }
            }
        }

		private string EventTypeToString(eventType eEvent)
		{
			return EventTypeToString(eEvent, 0);
		}

		/// <summary>
		/// Returns the display label for an event. A customStateNumber above 0 switches the state
		/// and alarm events that support it to the custom state's name. Events with no case fall
		/// back to the enum member name.
		/// </summary>
		public string EventTypeToString(eventType eEvent, int customStateNumber)
		{
			string result = String.Empty;

			switch (eEvent)
			{
				case eventType.LogIn:
					result = "Logged In";
					break;
				case eventType.LogOut:
					result = "Logged Out";
					break;
				case eventType.StateTalk:
					// CtiServer and AvayaCms share one set of terms; every other system gets the
					// alternate wording.
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Call In State";
					else
						result = "Talk State";
					break;
				case eventType.StateWork:
					// For a custom Work state, a label is produced only on HiPath4000. Other
					// systems get an empty string, which the de-duplication in LoadActivityData
					// then collapses.
					if (customStateNumber > 0)
					{
						if (acd_system == AcdSystemType.HiPath4000)
							result = CustomName(customStateNumber) + " State";
					}
					else
					{
						if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
							result = "Wrap-Up State";
						else
							result = "Work State";
					}
					break;
				case eventType.StateIdle:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Ready";
					else
						result = "Idle State";
					break;
				case eventType.StateNotReady:
					if (customStateNumber > 0)
						result = CustomName(customStateNumber) + " State";
					else
					{
						if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
							result = "Not Ready State";
						else
							result = "Unavailable State";
					}
					break;
				case eventType.StateACDOut:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Direct Out";
					else
						result = "Non-ACD Call Out";
					break;
				case eventType.StateACDIn:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Direct In";
					else
						result = "Non-ACD Call In";
					break;
				case eventType.StateOther:
					result = "Other State";
					break;
				// Only AvayaCms and HiPath4000 get second-line labels; any other system returns an
				// empty string.
				case eventType.SecondLineOut:
					if (acd_system == AcdSystemType.AvayaCms)
						result = "2nd Line Direct Out";
					else if (acd_system == AcdSystemType.HiPath4000)
						result = "2nd Line Call Out";
					break;
				case eventType.SecondLineIn:
					if (acd_system == AcdSystemType.AvayaCms)
						result = "2nd Line Direct In";
					else if (acd_system == AcdSystemType.HiPath4000)
						result = "2nd Line Call In";
					break;
				case eventType.SecondLineBusy:
					if (acd_system == AcdSystemType.AvayaCms)
						result = "2nd Line Call In";
					else if (acd_system == AcdSystemType.HiPath4000)
						result = "2nd Line Talk";
					break;
				case eventType.ServerStarted:
					result = "OnTraQ Server Started";
					break;
				case eventType.StreamStarted:
					result = "Data Stream Started";
					break;
				case eventType.StreamStopped:
					result = "Data Stream Stopped";
					break;
				case eventType.LostCtiConnection:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Lost CTI Server Connection";
					else
						result = "Lost Unify CAP Connection";
					break;
				case eventType.FoundCtiConnection:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Connected to CTI Server";
					else
						result = "Connected to Unify CAP";
					break;
				case eventType.EmergencyModeStarted:
					result = "Started Emergency Mode";
					break;
				case eventType.EmergencyModeEnded:
					result = "Ended Emergency Mode";
					break;
				case eventType.DatabaseDisconnected:
					result = "Database Connection Lost";
					break;
				case eventType.DatabaseReconnected:
					result = "Database Connection Restored";
					break;
				case eventType.StreamHoldStarted:
					result = "Started Monitoring";
					break;
				case eventType.StreamHoldEnded:
					result = "Stopped Monitoring";
					break;
				case eventType.StreamHoldFailed:
					result = "Unable to Start Monitor";
					break;
				case eventType.IdleTimeAlarm:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Ready Time Alarm";
					else
						result = "Idle Time Alarm";
					break;
				case eventType.OtherTimeAlarm:
					// If the custom number matches no definition, CustomName returns empty, so the
					// label is just " Time Alarm".
					if (customStateNumber > 0)
						result = CustomName(customStateNumber) + " Time Alarm";
					else
					{
						if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
							result = "Wrap-Up Time Alarm";
						else
							result = "Work Time Alarm";
					}
					break;
				case eventType.TalkTimeAlarm:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Call In Time Alarm";
					else
						result = "Talk Time Alarm";
					break;
				case eventType.NotReadyTimeAlarm:
					if (customStateNumber > 0)
						result = CustomName(customStateNumber) + " Time Alarm";
					else
					{
						if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
							result = "Not Ready Time Alarm";
						else
							result = "Unavailable Time Alarm";
					}
					break;
				case eventType.ACDOutTimeAlarm:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Direct Time Alarm";
					else
						result = "Non-ACD Call Time Alarm";
					break;
				case eventType.ACDInTimeAlarm:
					result = "Other Time Alarm";
					break;
				case eventType.RdyQtrHrTimeAlarm:
					result = "Service Level Qtr Hour Alarm";
					break;
				case eventType.RdyHrTimeAlarm:
					result = "Service Level Hour Alarm";
					break;
				case eventType.RdySessionTimeAlarm:
					result = "Service Level Session Alarm";
					break;
				case eventType.RdyDayTimeAlarm:
					result = "Service Level Day Alarm";
					break;
				case eventType.QTimeQtrHrTimeAlarm:
					result = "Queue Time Qtr Hour Alarm";
					break;
				case eventType.QTimeHrTimeAlarm:
					result = "Queue Time Hour Alarm";
					break;
				case eventType.QTimeSessionTimeAlarm:
					result = "Queue Time Session Alarm";
					break;
				case eventType.QTimeDayTimeAlarm:
					result = "Queue Time Day Alarm";
					break;
				case eventType.CallsQueuedAlarm:
					result = "Calls In Queue Alarm";
					break;
				case eventType.LongestQTimeAlarm:
					result = "Time In Queue Alarm";
					break;
				case eventType.AgentLoggedInAlarm:
					result = "Agents Logged In Alarm";
					break;
				case eventType.AgentReadyAlarm:
					if (acd_system == AcdSystemType.CtiServer || acd_system == AcdSystemType.AvayaCms)
						result = "Agent Ready Alarm";
					else
						result = "Agents Idle Alarm";
					break;
				case eventType.NoEvents:
					result = "None";
					break;
				default:
					result = eEvent.ToString();
					break;
			}

			return result;
		}

		/// <summary>
		/// Returns the name of the first custom state with this number, or an empty string if none
		/// matches.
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
