/*
 * Builds the column layout for activity log reports, where a report type chosen at construction
 * controls whether the service group column is flagged. The constructor sorts the custom field
 * definitions through the base class, stores the report type and then calls LoadDataGroupItems.
 * LoadDataGroupItems reads that stored type, so the type has to be set before it runs. It fills
 * one data group item named "All" with fixed columns and adds it to the inherited
 * DataGroupItemList, and the constructor then adds a matching "All" column group at index 0.
 */
#region Namespace Declarations
using System.Collections.Generic;
using DrameTix;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
#endregion Namespace Declarations

namespace Peltaro.OnTraqReportViewer.Common
{
    public class ActivityReportLayout : BaseReportLayout
    {
        // Member Variables
        CriteriaTypes.ReportType _activity_report_type;

        /// <summary>
        /// Read-only view of the report type for subclasses; the backing field is assigned only in
        /// the constructor.
        /// </summary>
        protected CriteriaTypes.ReportType activity_report_type
        {
            get
            {
                return _activity_report_type;
            }
        }

        // Constructors
        public ActivityReportLayout(AcdSystemType acd_system,
            List<CustomFieldDef> custom_field_defs, CriteriaTypes.ReportType report_type)
            :base(acd_system)
        {
            // Only the sorted copy returned by the base helper is kept, not the caller's list as
            // passed in.
            this.custom_field_def_list = base.SortCustomFieldDefList(custom_field_defs);
            // This has to be assigned before LoadDataGroupItems below, which reads
            // activity_report_type; if the order were swapped, it would see the enum's default
            // value.
            this._activity_report_type = report_type;

            LoadDataGroupItems();

            // One column group at index 0, named "All" like the data group item built above.
            this.column_group_list.Add(new ColumnGroupDesc(0, "All"));
        }

        #region Load Report Options
        /// <summary>
        /// Protected, so a subclass can call it again, and each call appends another "All" item to
        /// DataGroupItemList.
        /// </summary>
        protected void LoadDataGroupItems()
        {
            DataGroupItem report_item;
            DataGroupItem.DataGroupColumn data_col;

            report_item = new DataGroupItem();
            report_item.Name = "All";
            report_item.GridGroupKeySuffix = string.Empty;
            report_item.GridGroupCaptionSuffix = "--\n";
            report_item.ItemBackColor = ReportColors.ActivityHeaderColor;

            // A new column list for each item, so columns from an earlier call are never shared.
            report_item.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();

            data_col = new DataGroupItem.DataGroupColumn("AgentName",
                ReportColors.ActivityHeaderColor, widthDescription, "\nAgent", true,
                DataGroupItem.ColContext.ALL_COLS, false, "Agent involved in activity");

            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("ActivityName",
                ReportColors.ActivityHeaderColor, widthDescription, "\nActivity", true,
                DataGroupItem.ColContext.ALL_COLS, true, "Descriptive Activity Log entry");

            report_item.DataGroupColItemList.Add(data_col);

            // show_col is true only for HistoricalAgentActivityReport, so only that report type
            // passes true as the ServiceGroupName column's seventh argument.
            bool show_col = false;
            if (activity_report_type == CriteriaTypes.ReportType.HistoricalAgentActivityReport)
            {
                show_col = true;
            }

            data_col = new DataGroupItem.DataGroupColumn("ServiceGroupName",
                ReportColors.ActivityHeaderColor, widthName, "Service\nGroup", true,
                DataGroupItem.ColContext.ALL_COLS, show_col, "The service group affected by a specific log entry");

            report_item.DataGroupColItemList.Add(data_col);


            // Uses a literal width of 170 where the other columns use inherited width values.
            data_col = new DataGroupItem.DataGroupColumn("AlarmSeverity",
                ReportColors.ActivityHeaderColor, 170, "\nAlarm", true,
                DataGroupItem.ColContext.ALL_COLS, true, "The severity level of the Alarm when Threshold levels are exceeded");

            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("Duration",
                ReportColors.ActivityHeaderColor, widthHoursMinSec, "Time\nElapsed", true,
                DataGroupItem.ColContext.ALL_COLS, true, "Difference between the start times and end times for each log entry");

            report_item.DataGroupColItemList.Add(data_col);

            // StartDate, StartTime and EndDate pass false as the seventh argument, and EndTime
            // passes true.
            data_col = new DataGroupItem.DataGroupColumn("StartDate",
                ReportColors.ActivityHeaderColor, widthDate, "Start\nDate", true,
                DataGroupItem.ColContext.ALL_COLS, false, "The date that the log entry was made");

            report_item.DataGroupColItemList.Add(data_col);


            data_col = new DataGroupItem.DataGroupColumn("StartTime",
                ReportColors.ActivityHeaderColor, widthTime, "Start\nTime", true,
                DataGroupItem.ColContext.ALL_COLS, false, "The time that the log entry was made");

            report_item.DataGroupColItemList.Add(data_col);


            data_col = new DataGroupItem.DataGroupColumn("EndDate",
                ReportColors.ActivityHeaderColor, widthDate, "End\nDate", true,
                DataGroupItem.ColContext.ALL_COLS, false, "The date the activity or condition ended. Empty if still continuing.");

            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("EndTime",
                ReportColors.ActivityHeaderColor, widthTime, "End\nTime", true,
                DataGroupItem.ColContext.ALL_COLS, true, "The time the activity or condition ended. Empty if still continuing.");

            report_item.DataGroupColItemList.Add(data_col);

            // The finished item, holding all nine columns in the order they were added, goes into
            // the inherited list.
            DataGroupItemList.Add(report_item);
        }
        #endregion Load Report Options
    }

}   // Peltaro.OnTraqReportViewer.Common
