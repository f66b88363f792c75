/*
 * Sends report format saves to the reporting web service. One method updates an existing format
 * and the other inserts a new one, both through ProcessReportFormat with the same fields and a
 * different request mode. Each call creates its own client and leaves its Timeout as the proxy
 * sets it, unlike the retrieval methods, which assign one.
 */
using DrameTix;
using ReportViewerDataService.OnTraqReportingWebRef;
using ReportViewerCommon;
using OnTraqReportingWebRef = ReportViewerDataService.OnTraqReportingWebRef;

namespace Peltaro.OnTraQReportViewer.DataService
{
    public class DataUpdate
    {
        /// <summary>
        /// Sends an UpdateRequest carrying every stored field plus the criteria XML. Only the
        /// return code and ErrorMsg are read back, and ErrorMsg is overwritten whatever the caller
        /// passed in.
        /// </summary>
        public enmReportFormatReturnCode UpdateReportFormatDataForId(string WebRefUrl, int LoggedOnUserId, int ReportFormatId, string report_format_desc, int user_id, int parent_report_format_id, string access_level, int report_type, string is_default, string is_folder, string criteriaXml, ref string ErrorMsg)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);

            ReportFormatRequest rf_req = new ReportFormatRequest();
            rf_req.RequestMode = enmReportFormatRequestMode.UpdateRequest;
            rf_req.ReportFormatObject = new OnTraqReportingWebRef.Report();
            rf_req.ReportFormatObject.ReportFormatId = ReportFormatId;
            // The id is written to both ObjectId and ReportFormatId, so either identifier on the
            // report object names the format being updated.
            rf_req.ReportFormatObject.ObjectId = ReportFormatId;  // just in case you forget about it
            rf_req.ReportFormatObject.ReportFormatDesc = report_format_desc;
            rf_req.ReportFormatObject.UserId = user_id;
            rf_req.ReportFormatObject.ParentReportFormatId = parent_report_format_id;
            rf_req.ReportFormatObject.AccessLevel = access_level;
            rf_req.ReportFormatObject.ReportType = report_type;
            rf_req.ReportFormatObject.IsDefault = is_default;
            rf_req.ReportFormatObject.IsFolder = is_folder;
            rf_req.LoggedOnUserId = LoggedOnUserId;
            rf_req.ReportFormatXml = criteriaXml;

            ReportFormatRequest rf_resp = reportingService.ProcessReportFormat(rf_req);

            enmReportFormatReturnCode ret_code = rf_resp.ReturnCode;
            ErrorMsg = rf_resp.ErrorMessage;

            return ret_code;
        }

        /// <summary>
        /// Sends an InsertRequest with the same fields as an update, but ObjectId is not set on the
        /// request. ReportFormatId is ref so the new id can be returned to the caller.
        /// </summary>
        public enmReportFormatReturnCode AddReportFormatData(string WebRefUrl, int LoggedOnUserId, ref int ReportFormatId, string report_format_desc, int user_id, int parent_report_format_id, string access_level, int report_type, string is_default, string is_folder, string criteriaXml, ref string ErrorMsg)
        {
            OnTraQReporting reportingService = new OnTraQReporting(WebRefUrl);

            ReportFormatRequest rf_req = new ReportFormatRequest();
            rf_req.RequestMode = enmReportFormatRequestMode.InsertRequest;
            rf_req.ReportFormatObject = new OnTraqReportingWebRef.Report();
            rf_req.ReportFormatObject.ReportFormatId = ReportFormatId;
            rf_req.ReportFormatObject.ReportFormatDesc = report_format_desc;
            rf_req.ReportFormatObject.UserId = user_id;
            rf_req.ReportFormatObject.ParentReportFormatId = parent_report_format_id;
            rf_req.ReportFormatObject.AccessLevel = access_level;
            rf_req.ReportFormatObject.ReportType = report_type;
            rf_req.ReportFormatObject.IsDefault = is_default;
            rf_req.ReportFormatObject.IsFolder = is_folder;
            rf_req.LoggedOnUserId = LoggedOnUserId;
            rf_req.ReportFormatXml = criteriaXml;

            ReportFormatRequest rf_resp = reportingService.ProcessReportFormat(rf_req);

            enmReportFormatReturnCode ret_code = rf_resp.ReturnCode;
            ErrorMsg = rf_resp.ErrorMessage;

            if (ret_code == enmReportFormatReturnCode.Successful)
            {
                // Only a Successful code overwrites the caller's id, using the ObjectId the
                // service returns. For example, passing 0 and receiving ObjectId 57 sets
                // ReportFormatId to 57, while any other code leaves 0 in place.
                ReportFormatId = rf_resp.ReportFormatObject.ObjectId;
            }

            return ret_code;
        }

    }
}
