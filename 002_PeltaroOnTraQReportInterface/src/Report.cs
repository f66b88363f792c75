/*
 * XML-serializable report header: object id and name, a run time string and an index, plus eight
 * format fields whose element names match those in Criteria, and a version string. Every member is
 * a plain get/set with no checks, so values pass through exactly as set.
 */
using System.Xml.Serialization;

namespace Peltaro.OnTraQReportInterface
{
    /// <summary>
    /// The root element is ReportHeader, not Report, so renaming the class leaves the XML
    /// unchanged.
    /// </summary>
    [XmlRoot("ReportHeader")]
    public class Report
    {
        private int object_id;
        private string object_name;
        /// <summary>
        /// Run time is kept as text; nothing here parses or formats it.
        /// </summary>
        private string run_date_time;
        private int report_index;

        [XmlElement("ObjectId")]
        public int ObjectId
        {
            get { return object_id; }
            set { object_id = value; }
        }

        [XmlElement("ObjectName")]
        public string ObjectName
        {
            get { return object_name; }
            set { object_name = value; }
        }

        [XmlElement("RunDateTime")]
        public string RunDateTime
        {
            get { return run_date_time; }
            set { run_date_time = value; }
        }

        [XmlElement("ReportIndex")]
        public int ReportIndex
        {
            get { return report_index; }
            set { report_index = value; }
        }

        /// <summary>
        /// These fields mirror Criteria's first eight by name; nothing keeps the two objects in
        /// step, so each holds only what is set on it.
        /// </summary>
        private int _report_format_id;

        [XmlElement("ReportFormatId")]
        public int ReportFormatId
        {
            get { return _report_format_id; }
            set { _report_format_id = value; }
        }

        private string _report_format_desc;

        [XmlElement("ReportFormatDesc")]
        public string ReportFormatDesc
        {
            get { return _report_format_desc; }
            set { _report_format_desc = value; }
        }

        private int _user_id;

        [XmlElement("UserId")]
        public int UserId
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private int _parent_report_format_id;

        [XmlElement("ParentReportFormatId")]
        public int ParentReportFormatId
        {
            get { return _parent_report_format_id; }
            set { _parent_report_format_id = value; }
        }

        private string _access_level;

        [XmlElement("AccessLevel")]
        public string AccessLevel
        {
            get { return _access_level; }
            set { _access_level = value; }
        }

        private int _report_type;

        [XmlElement("ReportType")]
        public int ReportType
        {
            get { return _report_type; }
            set { _report_type = value; }
        }

        /// <summary>
        /// IsFolder and IsDefault are strings here as in Criteria, written verbatim.
        /// </summary>
        private string _is_folder;

        [XmlElement("IsFolder")]
        public string IsFolder
        {
            get { return _is_folder; }
            set { _is_folder = value; }
        }

        private string _is_default;

        [XmlElement("IsDefault")]
        public string IsDefault
        {
            get { return _is_default; }
            set { _is_default = value; }
        }
        /// <summary>
        /// Version is a string, so no numeric ordering or format is enforced.
        /// </summary>
        private string _version_no;

        [XmlElement("VersionNo")]
        public string VersionNo
        {
            get { return _version_no; }
            set { _version_no = value; }
        }
    }
}
