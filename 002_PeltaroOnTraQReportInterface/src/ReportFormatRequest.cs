/*
 * Bundles the inputs and outcome of one report-format operation in a mutable object: the caller
 * sets a mode, a user id and either a Report object or its XML text, and the result fields carry a
 * return code and error message. Each property is a plain get/set over its own field, with no
 * checks or defaults set here.
 */
using System.Data.SqlClient;
using DrameTix;

namespace Peltaro.OnTraQReportInterface
{
    public class ReportFormatRequest
    {
        /// <summary>
        /// Selects which operation the request carries; an unset instance defaults to
        /// RetrieveRequest, the first member.
        /// </summary>
        public enum enmReportFormatRequestMode
        {
            RetrieveRequest,
            UpdateRequest,
            InsertRequest,
            RetrieveByNameRequest
        }

        /// <summary>
        /// Because Successful is the first member, a new request reads as Successful until a return
        /// code is assigned.
        /// </summary>
        public enum enmReportFormatReturnCode
        {
            Successful,
            UnsuccessfulException,
            UnsuccessfulDuplicateRptFmt
        }

        private enmReportFormatRequestMode _requestMode;

        public enmReportFormatRequestMode RequestMode
        {
            get { return _requestMode; }
            set { _requestMode = value; }
        }
        
        private int _loggedOnUserId;

        public int LoggedOnUserId
        {
            get { return _loggedOnUserId; }
            set { _loggedOnUserId = value; }
        }

        private Report _reportFormatObject;

        public Report ReportFormatObject
        {
            get { return _reportFormatObject; }
            set { _reportFormatObject = value; }
        }

        private string _reportFormatXml;

        public string ReportFormatXml
        {
            get { return _reportFormatXml; }
            set { _reportFormatXml = value; }
        }

        private enmReportFormatReturnCode _returnCode;

        public enmReportFormatReturnCode ReturnCode
        {
            get { return _returnCode; }
            set { _returnCode = value; }
        }

        private string _errorMessage;

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
    }
}
