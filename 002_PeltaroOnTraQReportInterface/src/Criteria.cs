/*
 * Holds the full, XML-serializable set of report settings: format identifiers, date-selection
 * values, time-of-day filters, detail-level switches and six lists of items. Every property is a
 * plain get/set over a private field with no validation, so ints default to 0, bools to false, and
 * strings and lists to null until set. The nested classes describe entries in those lists;
 * ColumnGroupItem, CategoryItem, ActivityItem and CiscoCallTypeItem override Equals so list
 * searches match by key, while DataGroupItem, Group and Group.Column keep reference equality.
 * Dates and times are kept as strings and are never parsed here.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Peltaro.OnTraQReportInterface
{
    [System.Serializable]
    [XmlRoot("Criteria")]
    public class Criteria
    {
        /// <summary>
        /// The first eight fields share element names with Report; nothing here copies values
        /// between the two classes.
        /// </summary>
        private int _report_format_id;
        private string _report_format_desc;
        private int _user_id;
        private int _parent_report_format_id;
        private string _access_level;
        private int _report_type;
        /// <summary>
        /// IsFolder and IsDefault are strings, not bools, so whatever text is set is written as-is.
        /// </summary>
        private string _is_folder;
        private string _is_default;
        /// <summary>
        /// Date selection is stored as raw integers; no code here maps them to modes or checks
        /// their range.
        /// </summary>
        private int _date_selection_type;
        private int _nlast_days_weeks_months;
        private int _nlast_unit;
        private int _current_unit_type;
        /// <summary>
        /// Start and end dates are free text; their format and order are not checked, so an end
        /// before the start passes through unchanged.
        /// </summary>
        private string _date_range_start_date;
        private string _date_range_end_date;
        /// <summary>
        /// Two integer settings kept beside the time flags; nothing here ties their values to
        /// TimePerHours or TimePerStartEnd.
        /// </summary>
        private int _time_per_days_primary_non_all;
        private int _time_per_hours_primary_non_all;
        /// <summary>
        /// Two independent flags; nothing stops TimePerHours and TimePerStartEnd from both being
        /// true at once.
        /// </summary>
        private bool _time_per_hours;
        private bool _time_per_start_end;
        /// <summary>
        /// Times are strings and are not parsed, so their format is whatever the caller wrote.
        /// </summary>
        private string _time_per_hours_start_time;
        private string _time_per_hours_end_time;
        /// <summary>
        /// Each detail level is its own flag, so several can be on together.
        /// </summary>
        private bool _rept_detail_qtr_hour;
        private bool _rept_detail_hour;
        private bool _rept_detail_day_total;
        private bool _rept_detail_week_or_mo_total;
        private bool _rept_detail_hide_detail;
        /// <summary>
        /// Stored as int codes with no meaning or range enforced here.
        /// </summary>
        private int _rept_detl_week_or_month;
        private int _rept_detl_organiz_level;
        private int _rept_detl_timeinstate_format;

        /// <summary>
        /// XmlElement pins each element name to the text given, so renaming a property does not
        /// change the XML.
        /// </summary>
        [XmlElement("ReportFormatId")]
        public int ReportFormatId
        {
            get { return _report_format_id; }
            set { _report_format_id = value; }
        }

        [XmlElement("ReportFormatDesc")]
        public string ReportFormatDesc
        {
            get { return _report_format_desc; }
            set { _report_format_desc = value; }
        }

        [XmlElement("UserId")]
        public int UserId
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [XmlElement("ParentReportFormatId")]
        public int ParentReportFormatId
        {
            get { return _parent_report_format_id; }
            set { _parent_report_format_id = value; }
        }

        [XmlElement("AccessLevel")]
        public string AccessLevel
        {
            get { return _access_level; }
            set { _access_level = value; }
        }

        [XmlElement("ReportType")]
        public int ReportType
        {
            get { return _report_type; }
            set { _report_type = value; }
        }

        [XmlElement("IsFolder")]
        public string IsFolder
        {
            get { return _is_folder; }
            set { _is_folder = value; }
        }

        [XmlElement("IsDefault")]
        public string IsDefault
        {
            get { return _is_default; }
            set { _is_default = value; }
        }

        [XmlElement("DateSelectionType")]
        public int DateSelectionType
        {
            get { return _date_selection_type; }
            set { _date_selection_type = value; }
        }

        [XmlElement("NLastDaysWeeksMonths")]
        public int NLastDaysWeeksMonths
        {
            get { return _nlast_days_weeks_months; }
            set { _nlast_days_weeks_months = value; }
        }

        [XmlElement("NLastUnit")]
        public int NLastUnit
        {
            get { return _nlast_unit; }
            set { _nlast_unit = value; }
        }

        [XmlElement("CurrentUnitType")]
        public int CurrentUnitType
        {
            get { return _current_unit_type; }
            set { _current_unit_type = value; }
        }

        [XmlElement("DateRangeStartDate")]
        public string DateRangeStartDate
        {
            get { return _date_range_start_date; }
            set { _date_range_start_date = value; }
        }

        [XmlElement("DateRangeEndDate")]
        public string DateRangeEndDate
        {
            get { return _date_range_end_date; }
            set { _date_range_end_date = value; }
        }

        [XmlElement("TimePerDaysPrimaryNonAll")]
        public int TimePerDaysPrimaryNonAll
        {
            get { return _time_per_days_primary_non_all; }
            set { _time_per_days_primary_non_all = value; }
        }

        [XmlElement("TimePerHoursPrimaryNonAll")]
        public int TimePerHoursPrimaryNonAll
        {
            get { return _time_per_hours_primary_non_all; }
            set { _time_per_hours_primary_non_all = value; }
        }

        [XmlElement("TimePerHours")]
        public bool TimePerHours
        {
            get { return _time_per_hours; }
            set { _time_per_hours = value; }
        }

        [XmlElement("TimePerStartEnd")]
        public bool TimePerStartEnd
        {
            get { return _time_per_start_end; }
            set { _time_per_start_end = value; }
        }

        [XmlElement("TimePerHoursStartTime")]
        public string TimePerHoursStartTime
        {
            get { return _time_per_hours_start_time; }
            set { _time_per_hours_start_time = value; }
        }

        [XmlElement("TimePerHoursEndTime")]
        public string TimePerHoursEndTime
        {
            get { return _time_per_hours_end_time; }
            set { _time_per_hours_end_time = value; }
        }

        [XmlElement("ReptDetailQtrHour")]
        public bool ReptDetailQtrHour
        {
            get { return _rept_detail_qtr_hour; }
            set { _rept_detail_qtr_hour = value; }
        }

        [XmlElement("ReptDetailHour")]
        public bool ReptDetailHour
        {
            get { return _rept_detail_hour; }
            set { _rept_detail_hour = value; }
        }

        [XmlElement("ReptDetailDayTotal")]
        public bool ReptDetailDayTotal
        {
            get { return _rept_detail_day_total; }
            set { _rept_detail_day_total = value; }
        }

        [XmlElement("ReptDetailWeekOrMoTotal")]
        public bool ReptDetailWeekOrMoTotal
        {
            get { return _rept_detail_week_or_mo_total; }
            set { _rept_detail_week_or_mo_total = value; }
        }

        [XmlElement("ReptDetlWeekOrMonth")]
        public int ReptDetlWeekOrMonth
        {
            get { return _rept_detl_week_or_month; }
            set { _rept_detl_week_or_month = value; }
        }

        [XmlElement("ReptDetailHideDetail")]
        public bool ReptDetailHideDetail
        {
            get { return _rept_detail_hide_detail; }
            set { _rept_detail_hide_detail = value; }
        }

        [XmlElement("ReptDetlOrganizLevel")]
        public int ReptDetlOrganizLevel
        {
            get { return _rept_detl_organiz_level; }
            set { _rept_detl_organiz_level = value; }
        }

        [XmlElement("ReptDetlTimeInStateFormat")]
        public int ReptDetlTimeInStateFormat
        {
            get { return _rept_detl_timeinstate_format; }
            set { _rept_detl_timeinstate_format = value; }
        }


        /// <summary>
        /// Each of the six lists is null until assigned; with XmlArray the items appear under their
        /// class name, for example a ColumnGroupItem element inside ColumnGroupList.
        /// </summary>
        private List<ColumnGroupItem> _column_group_list;

        [XmlArray("ColumnGroupList")]
        public List<ColumnGroupItem> ColumnGroupList
        {
            get { return _column_group_list; }
            set { _column_group_list = value; }
        }


        /// <summary>
        /// DataGroupItem compares by reference, so two entries with the same name can both sit in
        /// this list and Contains finds only the exact object.
        /// </summary>
        private List<DataGroupItem> _data_group_list;

        [XmlArray("DataGroupList")]
        public List<DataGroupItem> DataGroupList
        {
            get { return _data_group_list; }
            set { _data_group_list = value; }
        }


        /// <summary>
        /// Holds per-group column layout rather than selections; each Group owns its own Columns
        /// list.
        /// </summary>
        private List<Group> _group_column_settings_list;

        [XmlArray("GroupColumnSettingsList")]
        public List<Group> GroupColumnSettingsList
        {
            get { return _group_column_settings_list; }
            set { _group_column_settings_list = value; }
        }


        /// <summary>
        /// ActivityItem entries match by Activity number, so Contains and IndexOf find an entry
        /// even when its Name differs.
        /// </summary>
        private List<ActivityItem> _activity_item_list;

        [XmlArray("ActivityItemList")]
        public List<ActivityItem> ActivityItemList
        {
            get { return _activity_item_list; }
            set { _activity_item_list = value; }
        }


        private List<CategoryItem> _category_item_list;

        [XmlArray("CategoryItemList")]
        public List<CategoryItem> CategoryItemList
        {
            get { return _category_item_list; }
            set { _category_item_list = value; }
        }
        private List<CiscoCallTypeItem> _cisco_call_type_list;

        [XmlArray("CiscoCallTypeList")]
        public List<CiscoCallTypeItem> CiscoCallTypeList
        {
            get { return _cisco_call_type_list; }
            set { _cisco_call_type_list = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild a Criteria from
        /// XML.
        /// </summary>
        public Criteria()
        {
        }

        /// <summary>
        /// An entry in ColumnGroupList; equality and hashing are keyed on ID and Name, and ToString
        /// shows the name.
        /// </summary>
        [System.Serializable]
        public class ColumnGroupItem
        {
            private int _id;
            private string _name;
            /// <summary>
            /// Checked plays no part in equality, so two matching items compare equal even if only
            /// one is checked.
            /// </summary>
            private bool _checked;

            public ColumnGroupItem()
            {
            }

            /// <summary>
            /// Returns false for null or any other type, since the is-check fails before the cast
            /// runs.
            /// </summary>
            public override bool Equals(object other)
            {
                return other is ColumnGroupItem && Equals((ColumnGroupItem)other);
            }

            /// <summary>
            /// Matches when either key agrees: {ID 3, Name "Calls"} equals {ID 3, Name "Talk"} and
            /// also {ID 9, Name "Calls"}; two items whose names are both null also match.
            /// </summary>
            public bool Equals(ColumnGroupItem other)
            {
                return ID == other.ID || Name == other.Name;
            }

            /// <summary>
            /// The hash is just the ID, e.g. ID 3 hashes to 3.
            /// </summary>
            public override int GetHashCode()
            {
                return ID;
            }

            [XmlElement("ID")]
            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [XmlElement("Checked")]
            public bool Checked
            {
                get { return _checked; }
                set { _checked = value; }
            }

            /// <summary>
            /// Returns the name, or null when none was set.
            /// </summary>
            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        /// No Equals override, so two DataGroupItem objects with the same Name are still different
        /// entries to List.Contains.
        /// </summary>
        [System.Serializable]
        public class DataGroupItem
        {
            /// <summary>
            /// Name is the only data besides the flag; ToString returns it, or null if unset.
            /// </summary>
            private string _name;
            private bool _checked;

            public DataGroupItem()
            {
            }

            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [XmlElement("Checked")]
            public bool Checked
            {
                get { return _checked; }
                set { _checked = value; }
            }

            public override string ToString()
            {
                return _name;
            }
        }

        [System.Serializable]
        public class CategoryItem
        {
            private string _name;
            private int _category;
            private bool _checked;
            public CategoryItem()
            {
            }

            /// <summary>
            /// Returns false for null or a non-CategoryItem, as the is-check runs first.
            /// </summary>
            public override bool Equals(object other)
            {
                return other is CategoryItem && Equals((CategoryItem)other);
            }

            /// <summary>
            /// Matches on Category or Name, like ColumnGroupItem with Category in place of ID:
            /// {Category 2, "Idle"} equals {Category 5, "Idle"} because the names agree.
            /// </summary>
            public bool Equals(CategoryItem other)
            {
                return Category == other.Category || Name == other.Name;
            }

            public override int GetHashCode()
            {
                return Category;
            }

            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [XmlElement("Category")]
            public int Category
            {
                get { return _category; }
                set { _category = value; }
            }

            [XmlElement("Checked")]
            public bool Checked
            {
                get { return _checked; }
                set { _checked = value; }
            }

            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        /// Entry in ActivityItemList; identity rests on the Activity number alone, so Name,
        /// Category, Custom and Checked never affect equality.
        /// </summary>
        [System.Serializable]
        public class ActivityItem
        {
            private string _name;
            private int _activity;
            private int _category;
            private int _custom;
            private bool _checked;

            public ActivityItem()
            {
            }

            /// <summary>
            /// Sets Activity and Name and resets Category, Custom and Checked to 0, 0 and false,
            /// the same values the field defaults already give.
            /// </summary>
            public ActivityItem(int activity, string name)
            {
                _activity = activity;
                _name = name;
                _category = 0;
                _custom = 0;
                _checked = false;
            }

            /// <summary>
            /// Returns false for null or a non-ActivityItem, as the is-check runs first.
            /// </summary>
            public override bool Equals(object other)
            {
                return other is ActivityItem && Equals((ActivityItem)other);
            }

            /// <summary>
            /// {Activity 4, "Lunch"} equals {Activity 4, "Break"} but not {Activity 5, "Lunch"};
            /// the hash below uses the same number, so the two stay consistent.
            /// </summary>
            public bool Equals(ActivityItem other)
            {
                return Activity == other.Activity;
            }

            public override int GetHashCode()
            {
                return Activity;
            }

            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [XmlElement("Category")]
            public int Category
            {
                get { return _category; }
                set { _category = value; }
            }

            [XmlElement("Activity")]
            public int Activity
            {
                get { return _activity; }
                set { _activity = value; }
            }

            [XmlElement("Custom")]
            public int Custom
            {
                get { return _custom; }
                set { _custom = value; }
            }

            [XmlElement("Checked")]
            public bool Checked
            {
                get { return _checked; }
                set { _checked = value; }
            }

            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        /// Column layout for one group: ID, Name and Band sit beside the Columns list, and equality
        /// is by reference.
        /// </summary>
        [System.Serializable]
        public class Group
        {
            private int _id;
            private string _name;
            /// <summary>
            /// Band is a plain int; no range is checked.
            /// </summary>
            private int _band;
            /// <summary>
            /// Null until assigned; serialized under a Columns element with one Column element per
            /// entry.
            /// </summary>
            private List<Column> _column_list;

            public Group()
            {
            }

            [XmlElement("ID")]
            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [XmlElement("Band")]
            public int Band
            {
                get { return _band; }
                set { _band = value; }
            }

            [XmlArray("Columns")]
            public List<Column> Columns
            {
                get { return _column_list; }
                set { _column_list = value; }
            }

            public override string ToString()
            {
                return _name;
            }

            [System.Serializable]
            public class Column
            {
                private string _name;
                private bool _hidden;
                private int _width;
                /// <summary>
                /// PosInGrp is stored as given; nothing here keeps positions unique or contiguous
                /// within the group.
                /// </summary>
                private int _pos_in_grp;
                
                public Column()
                {
                }

                [XmlElement("Name")]
                public string Name
                {
                    get { return _name; }
                    set { _name = value; }
                }

                [XmlElement("Hidden")]
                public bool Hidden
                {
                    get { return _hidden; }
                    set { _hidden = value; }
                }

                [XmlElement("Width")]
                public int Width
                {
                    get { return _width; }
                    set { _width = value; }
                }

                [XmlElement("PosInGrp")]
                public int PosInGrp
                {
                    get { return _pos_in_grp; }
                    set { _pos_in_grp = value; }
                }

                public override string ToString()
                {
                    return _name;
                }
            }
        }

        /// <summary>
        /// Entry in CiscoCallTypeList; matches on ID or on Name exactly as ColumnGroupItem does.
        /// </summary>
        [System.Serializable]
        public class CiscoCallTypeItem
        {
            private int _id;
            private string _name;
            private bool _checked;

            public CiscoCallTypeItem()
            {
            }

            /// <summary>
            /// Sets ID and Name and leaves Checked false, the same as the field default.
            /// </summary>
            public CiscoCallTypeItem(int id, string name)
            {
                _id = id;
                _name = name;
                _checked = false;
            }

            /// <summary>
            /// Returns false for null or a non-CiscoCallTypeItem, as the is-check runs first.
            /// </summary>
            public override bool Equals(object other)
            {
                return other is CiscoCallTypeItem && Equals((CiscoCallTypeItem)other);
            }

            public bool Equals(CiscoCallTypeItem other)
            {
                return ID == other.ID || Name == other.Name;
            }

            /// <summary>
            /// Hash is the ID, so an item built as (12, "Sales") hashes to 12.
            /// </summary>
            public override int GetHashCode()
            {
                return ID;
            }

            [XmlElement("ID")]
            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [XmlElement("Checked")]
            public bool Checked
            {
                get { return _checked; }
                set { _checked = value; }
            }

            public override string ToString()
            {
                return _name;
            }
        }
    }
}
