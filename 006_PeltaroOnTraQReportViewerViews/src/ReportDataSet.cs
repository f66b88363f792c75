#pragma warning disable 1591
using System;
using System.Text;

namespace Peltaro.OnTraQReportViewer.Views
{

    /// <summary>
    /// Reads the report XML into a DataSet
    /// </summary>
    public class ReportDataSet {
        #region 	-----Class Variables-----
        /// <summary>
        /// Both paths are kept in fields so later calls can read which files the last load used;
        /// the string overload sets only the schema path.
        /// </summary>
        protected String filePathXML;
        protected String filePathXSD;
        /// <summary>
        /// Each load replaces this with a new DataSet, so a caller keeps the instance it was given
        /// while the next call starts clean.
        /// </summary>
        protected System.Data.DataSet fileDataSet;
        #endregion

        DrameTix.TraceMessageLog m_oMessageLog = new DrameTix.TraceMessageLog("OnTraQReportViewerLog");
        /// <summary>Parses the input string into a dataset and returns it.</summary>
        /// <param name="aStringXML">string containing data.</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetDatasetForString(String aStringXML) {
            try {
                this.fileDataSet = new System.Data.DataSet();

                // XmlNodeType.Element parses the text as a fragment, so input without an XML
                // declaration or a single document root is still accepted.
                System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(aStringXML, System.Xml.XmlNodeType.Element, null);
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // named in the report text.
                xmlReader.XmlResolver = null;
                this.fileDataSet.ReadXml(xmlReader);
            }
            catch (System.Xml.Schema.XmlSchemaException exSchemaException) {
                // The retry runs only for this exact message text; any other schema error is
                // logged and rethrown.
                if (exSchemaException.Message == "The required attribute 'name' is missing.") {
                    // Builds a named root element marked IsDataSet so ReadXml can treat the inline
                    // schema as a DataSet schema; every bare "<xs:element>" in the text gets the
                    // same replacement.
                    StringBuilder sbXsElement = new StringBuilder("<xs:element name=");
                    sbXsElement.Append('\"');
                    sbXsElement.Append("RootDataSet");
                    sbXsElement.Append('\"');
                    sbXsElement.Append(" msdata:IsDataSet=");
                    sbXsElement.Append('\"');
                    sbXsElement.Append("true");
                    sbXsElement.Append('\"');
                    sbXsElement.Append(" msdata:UseCurrentLocale=");
                    sbXsElement.Append('\"');
                    sbXsElement.Append("true");
                    sbXsElement.Append('\"');
                    sbXsElement.Append(" xmlns:msdata=");
                    sbXsElement.Append('\"');
                    sbXsElement.Append("urn:schemas-microsoft-com:xml-msdata");
                    sbXsElement.Append('\"');
                    sbXsElement.Append(">");
                    String sXsElement = sbXsElement.ToString();
                    aStringXML = aStringXML.Replace("<xs:element>", sXsElement);

                    // A fresh DataSet drops any tables the failed first read had already created.
                    this.fileDataSet = new System.Data.DataSet();
                    // The second read parses as a whole document rather than a fragment, so the
                    // rewritten text needs a single root.
                    System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(aStringXML, System.Xml.XmlNodeType.Document, null);
                    xmlReader.XmlResolver = null;
                    this.fileDataSet.ReadXml(xmlReader);
                }
                else {
                    m_oMessageLog.Log("GetDatasetForString", System.DateTime.Now,
                    "Report Viewer Exception - \n\n" + "Message: " + exSchemaException.Message + "\n\n" +
                    "   XML causing error: " + aStringXML);
                    throw;
                }
                   
            }
            catch (System.Exception ex) {
                // The log entry carries the full XML text, so large reports give large log
                // entries.
                m_oMessageLog.Log("GetDatasetForString", System.DateTime.Now,
                "Report Viewer Exception - \n\n" + "Message: " + ex.Message + "\n\n" +
                "   XML causing error: " + aStringXML);
                // "throw ex" resets the stack trace to this line; callers see the original message
                // but not where it was raised.
                throw ex;
            }
            return this.fileDataSet;
        }

        /// <summary>Parses the xml file and schema file and returns the corresponding dataset.</summary>
        /// <param name="aFilePathXML">The fully qualified file location of the XML file.</param>
        /// <param name="aFilePathXSD">The fully qualified file location of the XSD file.</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetDatasetForFile(String aFilePathXML, String aFilePathXSD) {
            //Get the XML and XSD fully qualified names
            this.filePathXML = aFilePathXML;
            this.filePathXSD = aFilePathXSD;

            // When either file is missing this returns null instead of throwing, so callers must
            // check for null.
            if (System.IO.File.Exists(this.filePathXML) && System.IO.File.Exists(this.filePathXSD)) {
                this.fileDataSet = new System.Data.DataSet();

                System.IO.StreamReader xmlSchemaStreamReader = new System.IO.StreamReader(this.filePathXSD);
                // Pass the T:System.IO.StreamReader to read the XML schema into the dataset
                this.fileDataSet.ReadXmlSchema(xmlSchemaStreamReader);
                // The schema is read first so that ReadXml then fills the tables and column types
                // it defined rather than inferring them.
                xmlSchemaStreamReader.Close();

                System.IO.StreamReader xmlDataStreamReader = new System.IO.StreamReader(this.filePathXML);
                // Pass the T:System.IO.StreamReader to the ReadXml method to load the XML data.
                this.fileDataSet.ReadXml(xmlDataStreamReader);
                // Close runs only on success; if ReadXml throws, the reader is left open until it
                // is collected.
                xmlDataStreamReader.Close();

                return this.fileDataSet;
            }
            return null;
        }
        /// <summary>Parses the xml file and schema file and returns the corresponding dataset.</summary>
        /// <param name="aFilePathXSD">The fully qualified file location of the XSD file.</param>
        /// <param name="aStringXML">string containing data.</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetDatasetForString(String aStringXML, String aFilePathXSD) {
            try {
                //Get the XSD fully qualified name
                this.filePathXSD = aFilePathXSD;

                // With no schema file the method returns null.
                this.fileDataSet = null;
                if (System.IO.File.Exists(this.filePathXSD)) {
                    this.fileDataSet = new System.Data.DataSet();

                    System.IO.StreamReader xmlSchemaStreamReader = new System.IO.StreamReader(this.filePathXSD);
                    // Pass the T:System.IO.StreamReader to read the XML schema into the dataset
                    this.fileDataSet.ReadXmlSchema(xmlSchemaStreamReader);
                    xmlSchemaStreamReader.Close();

                    System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(aStringXML, System.Xml.XmlNodeType.Element, null);
                    xmlReader.XmlResolver = null;
                    this.fileDataSet.ReadXml(xmlReader);
                }
            }
            catch (System.Exception ex) {
                m_oMessageLog.Log("GetDatasetForString", System.DateTime.Now,
                "Report Viewer Exception - \n\n" + "Message: " + ex.Message + "\n\n" +
                "   XML causing error: " + aStringXML);
                throw ex;
            }
            return this.fileDataSet;
        }

    }
}
