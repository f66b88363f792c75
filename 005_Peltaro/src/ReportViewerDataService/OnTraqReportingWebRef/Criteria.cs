#pragma warning disable 1591

namespace ReportViewerDataService.OnTraqReportingWebRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class Criteria {
        
        private int reportFormatIdField;
        
        private string reportFormatDescField;
        
        private int userIdField;
        
        private int parentReportFormatIdField;
        
        private string accessLevelField;
        
        private int reportTypeField;
        
        private string isFolderField;
        
        private string isDefaultField;
        
        private int dateSelectionTypeField;
        
        private int nLastDaysWeeksMonthsField;
        
        private int nLastUnitField;
        
        private int currentUnitTypeField;
        
        private string dateRangeStartDateField;
        
        private string dateRangeEndDateField;
        
        private int timePerDaysPrimaryNonAllField;
        
        private int timePerHoursPrimaryNonAllField;
        
        private bool timePerHoursField;
        
        private bool timePerStartEndField;
        
        private string timePerHoursStartTimeField;
        
        private string timePerHoursEndTimeField;
        
        private bool reptDetailQtrHourField;
        
        private bool reptDetailHourField;
        
        private bool reptDetailDayTotalField;
        
        private bool reptDetailWeekOrMoTotalField;
        
        private int reptDetlWeekOrMonthField;
        
        private bool reptDetailHideDetailField;
        
        private int reptDetlOrganizLevelField;
        
        private int reptDetlTimeInStateFormatField;
        
        private ColumnGroupItem[] columnGroupListField;
        
        private DataGroupItem[] dataGroupListField;
        
        private CategoryItem[] categoryItemListField;
        
        private ActivityItem[] activityItemListField;
        
        private Group[] groupColumnSettingsListField;
        
        private CiscoCallTypeItem[] ciscoCallTypeListField;

        /// <remarks/>
        public int ReportFormatId {
            get {
                return this.reportFormatIdField;
            }
            set {
                this.reportFormatIdField = value;
            }
        }
        
        /// <remarks/>
        public string ReportFormatDesc {
            get {
                return this.reportFormatDescField;
            }
            set {
                this.reportFormatDescField = value;
            }
        }

        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public int ParentReportFormatId {
            get {
                return this.parentReportFormatIdField;
            }
            set {
                this.parentReportFormatIdField = value;
            }
        }
        
        /// <remarks/>
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
        
        /// <remarks/>
        public int ReportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
            }
        }
        
        /// <remarks/>
        public string IsFolder {
            get {
                return this.isFolderField;
            }
            set {
                this.isFolderField = value;
            }
        }
        
        /// <remarks/>
        public string IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
        
        /// <remarks/>
        public int DateSelectionType {
            get {
                return this.dateSelectionTypeField;
            }
            set {
                this.dateSelectionTypeField = value;
            }
        }
        
        /// <remarks/>
        public int NLastDaysWeeksMonths {
            get {
                return this.nLastDaysWeeksMonthsField;
            }
            set {
                this.nLastDaysWeeksMonthsField = value;
            }
        }
        
        /// <remarks/>
        public int NLastUnit {
            get {
                return this.nLastUnitField;
            }
            set {
                this.nLastUnitField = value;
            }
        }
        
        /// <remarks/>
        public int CurrentUnitType {
            get {
                return this.currentUnitTypeField;
            }
            set {
                this.currentUnitTypeField = value;
            }
        }
        
        /// <remarks/>
        public string DateRangeStartDate {
            get {
                return this.dateRangeStartDateField;
            }
            set {
                this.dateRangeStartDateField = value;
            }
        }
        
        /// <remarks/>
        public string DateRangeEndDate {
            get {
                return this.dateRangeEndDateField;
            }
            set {
                this.dateRangeEndDateField = value;
            }
        }
        
        /// <remarks/>
        public int TimePerDaysPrimaryNonAll {
            get {
                return this.timePerDaysPrimaryNonAllField;
            }
            set {
                this.timePerDaysPrimaryNonAllField = value;
            }
        }
        
        /// <remarks/>
        public int TimePerHoursPrimaryNonAll {
            get {
                return this.timePerHoursPrimaryNonAllField;
            }
            set {
                this.timePerHoursPrimaryNonAllField = value;
            }
        }
        
        /// <remarks/>
        public bool TimePerHours {
            get {
                return this.timePerHoursField;
            }
            set {
                this.timePerHoursField = value;
            }
        }
        
        /// <remarks/>
        public bool TimePerStartEnd {
            get {
                return this.timePerStartEndField;
            }
            set {
                this.timePerStartEndField = value;
            }
        }
        
        /// <remarks/>
        public string TimePerHoursStartTime {
            get {
                return this.timePerHoursStartTimeField;
            }
            set {
                this.timePerHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public string TimePerHoursEndTime {
            get {
                return this.timePerHoursEndTimeField;
            }
            set {
                this.timePerHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool ReptDetailQtrHour {
            get {
                return this.reptDetailQtrHourField;
            }
            set {
                this.reptDetailQtrHourField = value;
            }
        }
        
        /// <remarks/>
        public bool ReptDetailHour {
            get {
                return this.reptDetailHourField;
            }
            set {
                this.reptDetailHourField = value;
            }
        }
        
        /// <remarks/>
        public bool ReptDetailDayTotal {
            get {
                return this.reptDetailDayTotalField;
            }
            set {
                this.reptDetailDayTotalField = value;
            }
        }
        
        /// <remarks/>
        public bool ReptDetailWeekOrMoTotal {
            get {
                return this.reptDetailWeekOrMoTotalField;
            }
            set {
                this.reptDetailWeekOrMoTotalField = value;
            }
        }
        
        /// <remarks/>
        public int ReptDetlWeekOrMonth {
            get {
                return this.reptDetlWeekOrMonthField;
            }
            set {
                this.reptDetlWeekOrMonthField = value;
            }
        }
        
        /// <remarks/>
        public bool ReptDetailHideDetail {
            get {
                return this.reptDetailHideDetailField;
            }
            set {
                this.reptDetailHideDetailField = value;
            }
        }
        
        /// <remarks/>
        public int ReptDetlOrganizLevel {
            get {
                return this.reptDetlOrganizLevelField;
            }
            set {
                this.reptDetlOrganizLevelField = value;
            }
        }
        
        /// <remarks/>
        public int ReptDetlTimeInStateFormat {
            get {
                return this.reptDetlTimeInStateFormatField;
            }
            set {
                this.reptDetlTimeInStateFormatField = value;
            }
        }
        
        /// <remarks/>
        public ColumnGroupItem[] ColumnGroupList {
            get {
                return this.columnGroupListField;
            }
            set {
                this.columnGroupListField = value;
            }
        }
        
        /// <remarks/>
        public DataGroupItem[] DataGroupList {
            get {
                return this.dataGroupListField;
            }
            set {
                this.dataGroupListField = value;
            }
        }
        
        /// <remarks/>
        public CategoryItem[] CategoryItemList {
            get {
                return this.categoryItemListField;
            }
            set {
                this.categoryItemListField = value;
            }
        }
        
        /// <remarks/>
        public ActivityItem[] ActivityItemList {
            get {
                return this.activityItemListField;
            }
            set {
                this.activityItemListField = value;
            }
        }
        
        /// <remarks/>
        public Group[] GroupColumnSettingsList {
            get {
                return this.groupColumnSettingsListField;
            }
            set {
                this.groupColumnSettingsListField = value;
            }
        }
        
        /// <remarks/>
        public CiscoCallTypeItem[] CiscoCallTypeList {
            get {
                return this.ciscoCallTypeListField;
            }
            set {
                this.ciscoCallTypeListField = value;
            }
        }
    }
}

#pragma warning restore 1591
