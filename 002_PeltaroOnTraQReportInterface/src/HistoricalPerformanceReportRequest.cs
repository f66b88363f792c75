/*
 * Bundles a report header, its criteria and a user id into one request object with plain get/set
 * access.
 */
namespace Peltaro.OnTraQReportInterface
{
    public class HistoricalPerformanceReportRequest
    {
        /// <summary>
        /// Protected so subclasses can reach them directly; header and criteria stay null until
        /// assigned.
        /// </summary>
        protected Report reportHeader;
        protected Criteria reportCriteria;
        protected int userID;

        // Public Properties
        public Report ReportHeader
        {
            get { return this.reportHeader; }
            set { this.reportHeader = value; }
        }

        public Criteria ReportCriteria
        {
            get { return this.reportCriteria; }
            set { this.reportCriteria = value; }
        }

        public int UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }
    }
}
