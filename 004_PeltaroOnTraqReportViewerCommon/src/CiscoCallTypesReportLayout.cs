/*
 * Builds the column layout for the historical Cisco call types report on a Cisco UCCE system,
 * without reading any report data. The constructor passes the system type to the base layout and
 * records the report kind in a private field. It then builds the single "All" data group and its
 * twenty-five call columns through LoadDataGroupItems. Last, it registers a matching "All" column
 * group with id 0. Both group lists belong to BaseReportLayout, so the layout is complete when
 * construction returns and no other call is needed first.
 */
using DrameTix;
using Peltaro.OnTraqReportViewer.Common;

namespace Peltaro.OnTraqReportViewer.Common
{
	#region CiscoCallTypesReportLayout class

	///
	/// <summary>
	///	This class defines a Report's layout/attributes for a "Historical Cisco Call Types" Report.
	/// </summary>
	/// <remarks>
	///	Only the "All" Data Group is supported by this report.
	/// </remarks>
	///
	public class CiscoCallTypesReportLayout : BaseReportLayout
	{
		#region class variable(s)

		/// <summary>
		/// Holds the report kind. Only the constructor assigns it, so after construction it is
		/// always HistoricalCiscoCallTypesReport, whose enum value is 90.
		/// </summary>
		private RptViewerTypes.CriteriaTypes.ReportType _call_types_report_type;

		/// <summary>
		/// Gives subclasses read-only access to the private report kind. There is no setter, so
		/// derived layouts can read the value but cannot change it.
		/// </summary>
		protected RptViewerTypes.CriteriaTypes.ReportType activity_report_type
		{
			get { return _call_types_report_type;}
		}

		#endregion class variables


		#region public concructors

		/// <summary>
		/// The base constructor runs with CISCO_UCCE before any line of this body, so the system
		/// type is already set on the base layout when the groups below are loaded.
		/// </summary>
		public CiscoCallTypesReportLayout() : base(AcdSystemType.CISCO_UCCE)
		{
			// The report kind is assigned before the groups are loaded, so it is already in place
			// while LoadDataGroupItems runs.
			_call_types_report_type = RptViewerTypes.CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport;
			// Load the Data and Column Groups.
			LoadDataGroupItems();
			// This list and DataGroupItemList are both added to without a null check. They must
			// therefore already exist when the base constructor returns, or construction throws a
			// NullReferenceException. The name "All" matches the only data group built in
			// LoadDataGroupItems.
			column_group_list.Add(new ColumnGroupDesc(0, "All"));
		}

		#endregion public constructors


		#region Protected methods

		/// <summary>
		/// Loads 'DataItems' which are the Subgroups (e.g., "Calls" grouping), their columns ....
		/// </summary>
		protected  void LoadDataGroupItems()
		{
			// One reference serves the whole method. It points at the single "All" group, which is
			// filled in completely before it is added to DataGroupItemList at the end.
			BaseReportLayout.DataGroupItem dataGroupItemRef;

			#region "All" Data Group

				//********************** "All" Data Group **********************

			dataGroupItemRef                    = new BaseReportLayout.DataGroupItem(); 
			// "All" is the only data group this layout creates, in line with the one column group
			// added by the constructor.
			dataGroupItemRef.Name               = "All";
			dataGroupItemRef.GridGroupKeySuffix    = string.Empty;
			// This caption suffix ends in a line break, like most of the column captions below,
			// which put a newline between their words.
			dataGroupItemRef.GridGroupCaptionSuffix    = "--\n";
			// The group and every column below take their color from CallsHeaderColor, so all
			// headers share one color. Color is a struct, so its value is copied here, and a later
			// change to that static field does not reach a layout that is already built.
			dataGroupItemRef.ItemBackColor      = RptViewerTypes.ReportColors.CallsHeaderColor;
			// A new empty list is made for each layout object. The Add calls below fill it in the
			// order they are written.
			dataGroupItemRef.DataGroupColItemList = new System.Collections.Generic.List<BaseReportLayout.DataGroupItem.DataGroupColumn>();
			
			// ServiceLevel
			BaseReportLayout.DataGroupItem.DataGroupColumn dataGroupColItemRef;
			// Every column uses the same argument pattern: a name, the color, a number, a caption,
			// true, ALL_COLS, a flag and a description. The number is 30, 37, 45, 55 or 65, and
			// here it is 55. The seventh argument is true here, and false only for TotalCalls,
			// CallsQueueHandled, CallsRNA and CallDelayAbandTime.
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("ServiceLevel", RptViewerTypes.ReportColors.CallsHeaderColor, 55, "Service\nLevel", true, DataGroupItem.ColContext.ALL_COLS, true, "Service Level for calls of this call type during the interval.");
			// The same dataGroupColItemRef variable is reused for each column. Pointing it at a
			// new object on the next line leaves the entries already in the list unchanged.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// AbandServiceLevel
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("AbandServiceLevel", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Abandoned\nWithin SL", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls of this call type abandoned within the service level threshold during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// AvgAnswerTime
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("AvgAnswerTime", RptViewerTypes.ReportColors.CallsHeaderColor, 37, "Avg Speed\nof Answer", true, DataGroupItem.ColContext.ALL_COLS, true, "The average answer wait time from when first queued to skill group to when call was answered.");
			// At 37, this is the only column whose number is not 30, 45, 55 or 65.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsOffered
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsOffered", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls\nOffered", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls offered for this call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);


			// CallsQueued
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsQueued", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls\nQueued", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls assigned from the queue to be routed during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsAnswered
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsAnswered", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls\nAnswered", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls of this call type answered by agents during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// AnswerWaitTime
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("AnswerWaitTime", RptViewerTypes.ReportColors.CallsHeaderColor, 65, "Answer\nWait Time", true, DataGroupItem.ColContext.ALL_COLS, true, "The total time callers spent waiting before their call was answered for all calls that were handled for the call type during the interval.");
			// AnswerWaitTime is the first of the three columns that use 65, together with
			// CallDelayAbandTime and MaxCallWaitTime.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// TotalCalls
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("TotalCalls", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Total Calls", true, DataGroupItem.ColContext.ALL_COLS, false, "The total number of calls for the call type during the interval.");
			// TotalCalls, built just above, is the first column whose seventh argument is false.
			// Its caption also has no line break, unlike the captions before it.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsHandled
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsHandled", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls\nHandled", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls handled to completion for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsAbandoned
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsAbandoned", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls\nAbandoned", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls abandoned while in VRU, queued, or ringing at an agent for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsReturned
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsReturned", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls\nReturn", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls that were returned from an agent without being answered for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsDefaultTreatment
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsDefaultTreatment", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Default\nTreatment", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls that were give default treatment for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsNetworkRouted
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsNetworkRouted", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Network\nRouted", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls that were routed by the carrier (pre-routed) for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsOverflowOut
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsOverflowOut", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Flow Out", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls that flowed out of the call type to another call type during the interval.");
			// The caption "Flow Out" is a single line, as are "Calls Error" and "Calls Other" in
			// the next two columns.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsWithError
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsWithError", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls Error", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls that had errors or were incomplete for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// OtherCalls
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("OtherCalls", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls Other", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls that were short, ring no answer, or routed to non-agents for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsQueueHandled
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsQueueHandled", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls Queue\nHandled", true, DataGroupItem.ColContext.ALL_COLS, false, "The number of handled calls that were queued before being handled for the call type during the interval.");
			// CallsQueueHandled, built just above, is the second column whose seventh argument is
			// false.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallsRNA
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallsRNA", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Calls Ring\nNo Answer", true, DataGroupItem.ColContext.ALL_COLS, false, "The number of calls that rang at an agent but were not answered for the call type during the interval.");
			// CallsRNA, built just above, is the third column whose seventh argument is false.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// PercCallsQueued
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("PercCallsQueued", RptViewerTypes.ReportColors.CallsHeaderColor, 55, "% Calls\nQueued", true, DataGroupItem.ColContext.ALL_COLS, true, "The percent of all calls that were queued for the call type during the interval.");
			// PercCallsQueued and PercCallsAbandoned both use 55, the same number as ServiceLevel.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// PercCallsAbandoned
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("PercCallsAbandoned", RptViewerTypes.ReportColors.CallsHeaderColor, 55, "% Calls\nAbandoned", true, DataGroupItem.ColContext.ALL_COLS, true, "The percent of all calls for the call type that were abandoned during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// AvgAbandonTime
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("AvgAbandonTime", RptViewerTypes.ReportColors.CallsHeaderColor, 45, "Avg\nAbandoned\nTime", true, DataGroupItem.ColContext.ALL_COLS, true, "The average delay of all abandoned calls that ended in this call type during the interval.");
			// The caption "Avg\nAbandoned\nTime" holds two newlines, so it is the only three-line
			// caption. Its number is 45, the only column with that value.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// CallDelayAbandTime
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("CallDelayAbandTime", RptViewerTypes.ReportColors.CallsHeaderColor, 65, "Abandoned\nWait Time", true, DataGroupItem.ColContext.ALL_COLS, false, "The total time spent on calls before the call was abandoned for the call type during the interval.");
			// CallDelayAbandTime, built just above, is the fourth and last column whose seventh
			// argument is false.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// ShortCalls
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("ShortCalls", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Short Calls", true, DataGroupItem.ColContext.ALL_COLS, true, "The total number of calls that were abandoned within the abandon call wait time for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// MaxCallsQueued
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("MaxCallsQueued", RptViewerTypes.ReportColors.CallsHeaderColor, 30, "Max Calls\nQueued", true, DataGroupItem.ColContext.ALL_COLS, true, "The maximum number of calls in queue for the call type during the interval.");
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// MaxCallWaitTime
			dataGroupColItemRef = new BaseReportLayout.DataGroupItem.DataGroupColumn("MaxCallWaitTime", RptViewerTypes.ReportColors.CallsHeaderColor, 65, "Max Call\nWait Time", true, DataGroupItem.ColContext.ALL_COLS, true, "The longest time a call had to wait before it was abandoned or answered during the interval.");
			// MaxCallWaitTime is the twenty-fifth and last column. Any new column added after it
			// comes last in the list.
			dataGroupItemRef.DataGroupColItemList.Add( dataGroupColItemRef);

			// The finished group is added once all twenty-five columns are in its list. This
			// method does not check for an existing "All" entry, so each extra call appends
			// another copy of the group.
			DataGroupItemList.Add(dataGroupItemRef);

			#endregion
		}

		#endregion Protected methods
	}

	#endregion  CiscoCallTypesReportLayout Class
}
