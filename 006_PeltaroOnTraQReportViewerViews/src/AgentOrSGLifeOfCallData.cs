/*
 * Builds the activity and wrap-up-code pick lists for the life-of-call report. Activity labels
 * come from the DrameTix.ACDTypesUtil formatter for HIPATH_4000, or from the other formatter for
 * every other system, applied either to a fixed list of call activities or to descriptors the
 * caller supplies. Wrap-up codes become category_list, with 0 reserved for any code and the codes
 * numbered from 1 in array order.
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
	public class AgentOrSGLifeOfCallData : Peltaro.OnTraqReportViewer.Common.LifeOfCallReportLayout
	{
		CSharpLibrary convertor = new CSharpLibrary();
		/// <summary>
		/// Kept between calls so LoadWrapUpCodes can rebuild the categories; the second
		/// LoadLifeOfCallData overload replaces it only when that call supplies codes.
		/// </summary>
		private string[] wrap_up_codes;

		public AgentOrSGLifeOfCallData(DrameTix.AcdSystemType acd_system, string[] wrap_up_codes) : base (acd_system)
		{
			this.wrap_up_codes = wrap_up_codes;
		}

		public void LoadLifeOfCallData()
		{
			LoadActivities();
			LoadWrapUpCodes();
		}

		/// <summary>
		/// Renames each supplied descriptor in place according to the system and keeps only the
		/// first descriptor for each label. An empty wrapUpCodes array leaves wrap_up_codes and
		/// category_list as they were.
		/// </summary>
		public void LoadLifeOfCallData(List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc> activityDescList,
									   string[] wrapUpCodes)
		{
			// Build dropdown items for each activity.  Remove duplicates as a result of concatenating multiple values
			ArrayList actArrayList = new ArrayList();
			activity_list = new List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc>();
			foreach (Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc actDesc in activityDescList)
			{
                if (acd_system == AcdSystemType.HIPATH_4000)
                    actDesc.Name = DrameTix.ACDTypesUtil.ActivityToStringHiPath4000((CallActivity)actDesc.Activity);
                else
                    actDesc.Name = DrameTix.ACDTypesUtil.ActivityToStringCisco((CallActivity)actDesc.Activity);

                if (!actArrayList.Contains(actDesc.Name))
                {
                    actArrayList.Add(actDesc.Name);
                    activity_list.Add(actDesc);
                }
            }

			if (wrapUpCodes.Length > 0)
			{
				wrap_up_codes = wrapUpCodes;
				LoadWrapUpCodes();
			}
		}

		/// <summary>
		/// Rebuilds activity_list in a fixed order, led by the clear and all pseudo-entries.
		/// </summary>
		private void LoadActivities()
		{
			activity_list = new List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc>();

			activity_list.Add(CreateActvityEntry(CallActivity.NONE));
			activity_list.Add(CreateActvityEntry((CallActivity)0));
			activity_list.Add(CreateActvityEntry(CallActivity.Ignored));
			activity_list.Add(CreateActvityEntry(CallActivity.LostCall));
			activity_list.Add(CreateActvityEntry(CallActivity.NewCall));
			activity_list.Add(CreateActvityEntry(CallActivity.ABANDONED));
			activity_list.Add(CreateActvityEntry(CallActivity.Busy));
			activity_list.Add(CreateActvityEntry(CallActivity.Interflow));
			activity_list.Add(CreateActvityEntry(CallActivity.RetrieveFailed));
			activity_list.Add(CreateActvityEntry(CallActivity.Answered));
			activity_list.Add(CreateActvityEntry(CallActivity.IN_QUEUE));
			activity_list.Add(CreateActvityEntry(CallActivity.TRANSFERRED_TO));
			activity_list.Add(CreateActvityEntry(CallActivity.CONSULT_CALL));
			activity_list.Add(CreateActvityEntry(CallActivity.ConsulationTransfer));
			activity_list.Add(CreateActvityEntry(CallActivity.Redirect));
			activity_list.Add(CreateActvityEntry(CallActivity.ON_HOLD));
			activity_list.Add(CreateActvityEntry(CallActivity.RETRIEVED_FROM_HOLD));
			activity_list.Add(CreateActvityEntry(CallActivity.HookFlashHold));
			activity_list.Add(CreateActvityEntry(CallActivity.PARKED));
			activity_list.Add(CreateActvityEntry(CallActivity.RetrieveParked));
			activity_list.Add(CreateActvityEntry(CallActivity.TimerExpired));
			activity_list.Add(CreateActvityEntry(CallActivity.Invalid));
			activity_list.Add(CreateActvityEntry(CallActivity.ExitIncomingACD));
			activity_list.Add(CreateActvityEntry(CallActivity.ExitIncomingFeature));
			activity_list.Add(CreateActvityEntry(CallActivity.ExitOutgoingCall));
			activity_list.Add(CreateActvityEntry(CallActivity.ExitInternalCall));
			activity_list.Add(CreateActvityEntry(CallActivity.SecondLineLostCall));
			activity_list.Add(CreateActvityEntry(CallActivity.SecondLineBusy));
			activity_list.Add(CreateActvityEntry(CallActivity.SecondLineArrivedInQueue));
			activity_list.Add(CreateActvityEntry(CallActivity.SecondLineNewCall));
			activity_list.Add(CreateActvityEntry(CallActivity.SecondLineConsulationStarted));
		}

		/// <summary>
		/// For example, codes A and B give categories 0 (any), 1 A and 2 B. A null array leaves
		/// only the catch-all entry.
		/// </summary>
		private void LoadWrapUpCodes()
		{
			category_list = new List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc>();
			category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(0, "(Any Wrap-Up Code)"));

			if (wrap_up_codes != null)
			{
				int seq_num = 0;
				foreach (string wrap_up_code in wrap_up_codes)
				{
					category_list.Add(new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CategoryDesc(++seq_num, wrap_up_code));
				}
			}
		}

		/// <summary>
		/// NONE and the zero value are tested before the formatters so the two pseudo-entries get
		/// fixed labels. Every other activity is named by the formatter for the current system.
		/// </summary>
		private Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc CreateActvityEntry(CallActivity activity)
		{
			string act_name = string.Empty;

			if (activity == CallActivity.NONE)
				act_name = "(Clear Activites)";
			else if (activity == 0)
				act_name = "(All Activities)";
            else if (acd_system == AcdSystemType.HIPATH_4000)
                act_name = DrameTix.ACDTypesUtil.ActivityToStringHiPath4000(activity);
            else
            	act_name = DrameTix.ACDTypesUtil.ActivityToStringCisco(activity);

			return new Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ActivityDesc((int)activity, act_name);
		}
	}
}
