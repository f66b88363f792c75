/*
 * Builds the fixed column layout for the life-of-call report. The constructor starts with an empty
 * custom field definition list, adds a single "All" column group at index 0 and then calls
 * LoadDataGroupItems. That method fills one "All" data group item with eleven columns and appends
 * it to the inherited DataGroupItemList. Only the Wrap-Up column depends on the ACD system passed
 * in. It reads the inherited acd_system, which the base constructor receives before this body
 * runs.
 */
#region Namespace Declarations
using DrameTix;
using System.Collections.Generic;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
#endregion Namespace Declarations

namespace Peltaro.OnTraqReportViewer.Common
{
    public class LifeOfCallReportLayout : BaseReportLayout
    {
        // Constructors
        public LifeOfCallReportLayout(AcdSystemType acd_system)
            :base(acd_system)
        {
            // Unlike the activity layout, no custom field definitions are accepted, so this list
            // is always empty.
            this.custom_field_def_list = new List<CustomFieldDef>();
            // Added before LoadDataGroupItems, which does not read column_group_list, so the order
            // of these two steps does not matter here.
            this.column_group_list.Add(new ColumnGroupDesc(0, "All"));
 
            LoadDataGroupItems();
        }
        #region Load Report Options

        // Common
        private void LoadDataGroupItems()
        {
            DataGroupItem report_item;
            DataGroupItem.DataGroupColumn data_col;
            // True only for Avaya or CISCO_UCCX; for example, an Avaya system gives true and any
            // other system type gives false.
            bool auxissystem = acd_system == AcdSystemType.Avaya || acd_system == AcdSystemType.CISCO_UCCX;

            report_item = new DataGroupItem();
            report_item.Name = "All";
            report_item.GridGroupKeySuffix = string.Empty;
            report_item.GridGroupCaptionSuffix = "--\n";
            report_item.ItemBackColor = ReportColors.LifeOfCallHeaderColor;

            report_item.DataGroupColItemList = new List<DataGroupItem.DataGroupColumn>();

            // All columns except EndDate pass true as the seventh argument.
            data_col = new DataGroupItem.DataGroupColumn("StartDate", ReportColors.LifeOfCallHeaderColor,
                widthDate, "Start\nDate", true, DataGroupItem.ColContext.ALL_COLS, true,
                "The date the call activity started");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("StartTime", ReportColors.LifeOfCallHeaderColor,
                widthTime, "Start\nTime", true, DataGroupItem.ColContext.ALL_COLS, true,
                "The time the call activity started");
            report_item.DataGroupColItemList.Add(data_col);


            data_col = new DataGroupItem.DataGroupColumn("EndDate", ReportColors.LifeOfCallHeaderColor,
                widthDate, "End\nDate", true, DataGroupItem.ColContext.ALL_COLS, false,
                "The date the call activity ended. Empty if still continuing.");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("EndTime", ReportColors.LifeOfCallHeaderColor,
                widthTime, "End\nTime", true, DataGroupItem.ColContext.ALL_COLS, true,
                "The time the call activity ended. Empty if still continuing.");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("Duration", ReportColors.LifeOfCallHeaderColor,
                widthHoursMinSec, "Time\nElapsed", true, DataGroupItem.ColContext.ALL_COLS, true,
                "Difference between the start times and end times for each activity");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("ServiceGroupName", ReportColors.LifeOfCallHeaderColor,
                widthName, "Service Group", true, DataGroupItem.ColContext.ALL_COLS, true,
                "Service Group involved in activity");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("AgentName", ReportColors.LifeOfCallHeaderColor,
                widthName, "Agent", true, DataGroupItem.ColContext.ALL_COLS, true,
                "Name of agent involved in activity");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("ActivityName", ReportColors.LifeOfCallHeaderColor,
                widthDescription, "Activity", true, DataGroupItem.ColContext.ALL_COLS, true,
                "The Call Activity");
            report_item.DataGroupColItemList.Add(data_col);

            // The three phone number columns share the widthPhoneNumber width.
            data_col = new DataGroupItem.DataGroupColumn("ConnectedNumber", ReportColors.LifeOfCallHeaderColor,
                widthPhoneNumber, "Connected\nParty", true, DataGroupItem.ColContext.ALL_COLS, true,
                "Phone number of other party connected to call");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("CallingNumber", ReportColors.LifeOfCallHeaderColor,
                widthPhoneNumber, "Calling\nNumber", true, DataGroupItem.ColContext.ALL_COLS, true,
                "Phone number of the party originating the call");
            report_item.DataGroupColItemList.Add(data_col);

            data_col = new DataGroupItem.DataGroupColumn("CalledNumber", ReportColors.LifeOfCallHeaderColor,
                widthPhoneNumber, "Called\nNumber", true, DataGroupItem.ColContext.ALL_COLS, true,
                "Phone number ot the party where call terminated");
            report_item.DataGroupColItemList.Add(data_col);

            // The only column whose fifth argument varies: auxissystem is passed there instead of
            // true, and the width is the literal 100 rather than an inherited width value.
            data_col = new DataGroupItem.DataGroupColumn("WrapUp", ReportColors.LifeOfCallHeaderColor,
                100, "Wrap-Up\nCode", auxissystem, DataGroupItem.ColContext.ALL_COLS, true,
                "Wrap-Up code entered for this customer and agent interaction");
            report_item.DataGroupColItemList.Add(data_col);



            // The single item, with its columns in the order they were added, is appended to the
            // inherited list.
            DataGroupItemList.Add(report_item);
        }
        #endregion Load Report Options

    }

}   // Peltaro.OnTraqReportViewer.Common
