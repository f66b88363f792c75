/*
 * Carries a historical report's result back: a DataSet with the data plus a return code and an
 * error message.
 */
using System.Data;

namespace Peltaro.OnTraQReportInterface
{
    public class HistoricalPerformanceReportResponse
    {
        public enum enmHistoricalPerfReportReturnCode
        {
            Successful = 0,
            UnsuccessfulException = 1
        }

        /// <summary>
        /// Null until set, and ReturnCode starts as Successful (0), so an untouched response looks
        /// successful with no data.
        /// </summary>
        private DataSet reportDataSet;
        private enmHistoricalPerfReportReturnCode _returnCode;
        private string _errorMessage;

        public DataSet ReportDataSet
        {
            get { return reportDataSet; }
            set { reportDataSet = value; }
        }

        public enmHistoricalPerfReportReturnCode ReturnCode
        {
            get { return _returnCode; }
            set { _returnCode = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
    }
}
