/*
 * Round-trips a one-table DataSet through XML to check that a saved run's rows, column types and
 * nulls survive being read back through the viewer's navigator and dataset parser.
 */
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Peltaro.OnTraqReportViewer.Views;
using Peltaro.OnTraQReportViewer.Views;
using Xunit;

namespace ReportViewer.Tests
{
    public class ViewsTests
    {
        // A report run's RootDataSet is saved with its inline schema (WriteSchema) and read back
        // the way ReportView does: the node is copied out through SerializableXPathNavigator and
        // its OuterXml parsed by ReportDataSet.
        [Fact]
        public void SavedRootDataSetReadsBackWithTypesAndNulls()
        {
            DataSet saved = new DataSet("RootDataSet");
            DataTable t = saved.Tables.Add("AgentPerf");
            t.Columns.Add("AgentName", typeof(string));
            t.Columns.Add("Rec", typeof(int));
            t.Rows.Add("Ann", 12);
            // The DBNull in Rec is expected to come back as null, which the last row check
            // asserts.
            t.Rows.Add("Bob", System.DBNull.Value);

            StringWriter sw = new StringWriter();
            using (XmlWriter xw = XmlWriter.Create(sw))
            {
                // The ReportRun wrapper matches the path selected below.
                xw.WriteStartElement("ReportRun");
                // WriteSchema records the column types in the XML; the int type assertion below
                // relies on this.
                saved.WriteXml(xw, XmlWriteMode.WriteSchema);
                xw.WriteEndElement();
            }

            XPathNodeIterator it = new XPathDocument(new StringReader(sw.ToString())).CreateNavigator().Select("/ReportRun/RootDataSet");
            Assert.True(it.MoveNext());
            SerializableXPathNavigator nav = new SerializableXPathNavigator(it.Current);
            it.MoveNext();

            DataSet ds = new ReportDataSet().GetDatasetForString(nav.OuterXml);
            DataTable back = ds.Tables["AgentPerf"];
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal(typeof(int), back.Columns["Rec"].DataType);
            Assert.Equal(12, back.Rows[0]["Rec"]);
            Assert.True(back.Rows[1].IsNull("Rec"));
            // ReadSubtree should start at the copied element itself, so its top-level node is
            // RootDataSet.
            Assert.Equal("RootDataSet", new XPathDocument(nav.ReadSubtree()).CreateNavigator().SelectSingleNode("*").Name);
        }
    }
}
