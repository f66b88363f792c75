/*
 * Builds XML name tables that atomize the element names of report header and report format records
 * once, keeping each atom in a public field. Code that reads those records with an XmlReader
 * created on one of these tables can then match the reader's LocalName against a field by
 * reference, instead of comparing strings character by character. That reference match depends on
 * the reader using the same table instance whose fields are compared.
 */
using System.Xml;

namespace Peltaro.OnTraqReportViewer.Common
{
    /// <summary>
    /// Container only: it has no members of its own and just groups the two table types.
    /// </summary>
    public class XMLReportNameTables
    {
        /*
         * precache element names in a NameTable since we'll be determining them frequently
         */
        public class ReportHeaderNameTable : NameTable
        {
            /// <summary>
            /// Each field holds the atom returned by Add for the element of the same name. They are
            /// typed object, which is enough for comparison by reference.
            /// </summary>
            public object ObjectId;
            public object ObjectName;
            public object RunDateTime;
            public object ReportIndex;
            public object ReportFormatId;
            public object ReportFormatDesc;
            public object UserId;
            public object ParentReportFormatId;
            public object AccessLevel;
            public object ReportType;
            public object IsDefault;
            public object IsFolder;
            public object VersionNo;

            /// <summary>
            /// Adding the thirteen names here means that later lookups of these names through this
            /// table return the same instances. Adding a name that is already present returns the
            /// existing atom rather than a second one.
            /// </summary>
            public ReportHeaderNameTable()
            {
                ObjectId = this.Add( "ObjectId" );
                ObjectName = this.Add( "ObjectName" );
                RunDateTime = this.Add( "RunDateTime" );
                ReportIndex = this.Add( "ReportIndex" );
                ReportFormatId = this.Add( "ReportFormatId" );
                ReportFormatDesc = this.Add( "ReportFormatDesc" );
                UserId = this.Add( "UserId" );
                ParentReportFormatId = this.Add( "ParentReportFormatId" );
                AccessLevel = this.Add( "AccessLevel" );
                ReportType = this.Add( "ReportType" );
                IsDefault = this.Add( "IsDefault" );
                IsFolder = this.Add( "IsFolder" );
                VersionNo = this.Add( "VersionNo" );
            }
        }

        /// <summary>
        /// Shares eight names with the header table: every header name except ObjectId, ObjectName,
        /// RunDateTime, ReportIndex and VersionNo. It adds date-selection, time-period and
        /// report-detail names, for twenty-eight fields in all.
        /// </summary>
        public class ReportFormatNameTable : NameTable
        {
            public object ReportFormatId;
            public object ReportFormatDesc;
            public object UserId;
            public object ParentReportFormatId;
            public object AccessLevel;
            public object ReportType;
            public object IsDefault;
            public object IsFolder;
            public object DateSelectionType;
            public object NLastDaysWeeksMonths;
            public object NLastUnit;
            public object CurrentUnitType;
            public object DateRangeStartDate;
            public object DateRangeEndDate;
            public object TimePerDaysPrimaryNonAll;
            public object TimePerHoursPrimaryNonAll;
            public object TimePerHours;
            public object TimePerStartEnd;
            public object TimePerHoursStartTime;
            public object TimePerHoursEndTime;
            public object ReptDetailQtrHour;
            public object ReptDetailHour;
            public object ReptDetailDayTotal;
            public object ReptDetailWeekOrMoTotal;
            public object ReptDetailHideDetail;
            public object ReptDetlWeekOrMonth;
            public object ReptDetlOrganizLevel;
            public object ReptDetailTimeInStateFormat;

            /// <summary>
            /// The two tables are separate instances, so a reader must be created with this one for
            /// its names to compare by reference with these fields.
            /// </summary>
            public ReportFormatNameTable()
            {
                ReportFormatId = this.Add( "ReportFormatId" );
                ReportFormatDesc = this.Add( "ReportFormatDesc" );
                UserId = this.Add( "UserId" );
                ParentReportFormatId = this.Add( "ParentReportFormatId" );
                AccessLevel = this.Add( "AccessLevel" );
                ReportType = this.Add( "ReportType" );
                IsDefault = this.Add( "IsDefault" );
                IsFolder = this.Add( "IsFolder" );
                DateSelectionType = this.Add( "DateSelectionType" );
                NLastDaysWeeksMonths = this.Add( "NLastDaysWeeksMonths" );
                NLastUnit = this.Add( "NLastUnit" );
                CurrentUnitType = this.Add( "CurrentUnitType" );
                DateRangeStartDate = this.Add( "DateRangeStartDate" );
                DateRangeEndDate = this.Add( "DateRangeEndDate" );
                TimePerDaysPrimaryNonAll = this.Add( "TimePerDaysPrimaryNonAll" );
                TimePerHoursPrimaryNonAll = this.Add( "TimePerHoursPrimaryNonAll" );
                TimePerHours = this.Add( "TimePerHours" );
                TimePerStartEnd = this.Add( "TimePerStartEnd" );
                TimePerHoursStartTime = this.Add( "TimePerHoursStartTime" );
                TimePerHoursEndTime = this.Add( "TimePerHoursEndTime" );
                ReptDetailQtrHour = this.Add( "ReptDetailQtrHour" );
                ReptDetailHour = this.Add( "ReptDetailHour" );
                ReptDetailDayTotal = this.Add( "ReptDetailDayTotal" );
                ReptDetailWeekOrMoTotal = this.Add( "ReptDetailWeekOrMoTotal" );
                // These two calls run in a different order from the field declarations; the order
                // has no effect, since each field receives the atom for its own name.
                ReptDetlWeekOrMonth = this.Add( "ReptDetlWeekOrMonth" );
                ReptDetailHideDetail = this.Add( "ReptDetailHideDetail" );
                ReptDetlOrganizLevel = this.Add( "ReptDetlOrganizLevel" );
                ReptDetailTimeInStateFormat = this.Add( "ReptDetailTimeInStateFormat" );
            }
        }
    }
}
