using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using DrameTix;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Peltaro.OnTraQReportViewer.DataService;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraqReportViewer.Views;
using Xunit;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
using static Peltaro.OnTraqReportViewer.Common.XMLReportNameTables;

namespace ReportViewer.Tests
{
    public class ExportTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;
        readonly int template;

        public ExportTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
            // xUnit constructs the class anew for each test, so every test adds and uses its own
            // template in the shared fixture.
            template = AddJuneTemplate(svc, "");
        }

        // The stand-in's default templates cover today, which has no data: a saved template over
        // the data's two days, Total checked and Sales listed, optionally with chart templates.
        internal static int AddJuneTemplate(ReportingServiceFixture svc, string charts)
        {
            string xml = "<CriteriaAndChartTemplates><Criteria><ReportType>2</ReportType><DateSelectionType>3</DateSelectionType>"
                + "<DateRangeStartDate>6/1/2026</DateRangeStartDate><DateRangeEndDate>6/2/2026</DateRangeEndDate>"
                + "<TimePerHours>true</TimePerHours><TimePerHoursStartTime>8:00 AM</TimePerHoursStartTime><TimePerHoursEndTime>5:00 PM</TimePerHoursEndTime>"
                + "<ReptDetailDayTotal>true</ReptDetailDayTotal><ColumnGroupList><ColumnGroupItem><ID>0</ID><Name>Total</Name><Checked>true</Checked></ColumnGroupItem>"
                + "<ColumnGroupItem><ID>201</ID><Name>Sales</Name></ColumnGroupItem></ColumnGroupList>"
                + "<DataGroupList><DataGroupItem><Name>Calls</Name><Checked>true</Checked></DataGroupItem></DataGroupList></Criteria>"
                + charts + "</CriteriaAndChartTemplates>";
            int id = -1;
            string err = null;
            new DataUpdate().AddReportFormatData(svc.Url, 7, ref id, "June" + Guid.NewGuid().ToString("N").Substring(0, 6), 7, 0, "S", 2, "0", "0", xml, ref err);
            // The service's error text becomes the failure message.
            Assert.True(id > 0, err);
            return id;
        }

        internal static double AnnRec(ReportingServiceFixture svc, string group)
        {
            // Sums the Rec measure for object 101, the agent that LiveView opens. It covers every
            // group when group is null, and only that group otherwise.
            return svc.Sum("Rec", e => (string)e.Attribute("ObjId") == "101" && (group == null || (string)e.Attribute("GroupId") == group));
        }

        // A report view with its data objects, as MainForm builds one.
        internal static ReportView NewView(ReportOpenMode mode, Infragistics.Win.UltraWinDock.UltraDockManager dock = null, AcdSystemType acd = AcdSystemType.Avaya)
        {
            List<BaseReportLayout.CustomFieldDef> fields = new List<BaseReportLayout.CustomFieldDef>();
            // Every data object gets the same ACD type and the same custom field list.
            return new ReportView(dock, mode, new AgentPerfData(acd, fields), new SGPerfData(acd, fields),
                new AgentOrSGActivityData(acd, fields, CriteriaTypes.ReportType.HistoricalAgentActivityReport),
                new AgentOrSGActivityData(acd, fields, CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport),
                new AgentOrSGLifeOfCallData(acd, new string[] { }), new CiscoCallTypesPerfData());
        }

        // A live report, as MainForm.OpenReportViewWithOTClient builds it.
        ReportView LiveView()
        {
            ReportView rv = NewView(ReportOpenMode.OpenFromOTClient);
            // LoadReport comes last, after the object, template, user and service URL are set.
            rv.ObjectId = 101;
            rv.ObjectName = "Ann Baker";
            rv.ReportFormatId = template;
            rv.LoggedOnUserId = 7;
            rv.WebRefUrl = svc.Url;
            rv.FormatNameTable = new ReportFormatNameTable();
            rv.LoadReport();
            return rv;
        }

        // The first report of a pack, as MainForm.OpenReportViewsFromOtrFile opens it.
        static ReportView OpenPack(string file)
        {
            // Only the first ReportRun is opened; a pack without one fails here.
            XPathNodeIterator nodes = new XPathDocument(file).CreateNavigator().Select("/ReportPack/ReportRun");
            Assert.True(nodes.MoveNext());
            ReportView rv = NewView(ReportOpenMode.OpenFromDialogMode);
            // The run's subtree is copied into a document of its own, so the view sees a single
            // run.
            rv.ReportRunXPathDoc = new XPathDocument(((XPathNavigator)new SerializableXPathNavigator(nodes.Current)).ReadSubtree());
            rv.HeaderNameTable = new ReportHeaderNameTable();
            rv.OtrFileName = file;
            rv.LoadReport();
            return rv;
        }

        bool Export(ReportView rv, string file)
        {
            ExportHelper helper = new ExportHelper(ReportOpenMode.OpenFromOTClient);
            // The file format is chosen from the extension of ExportFileName, and the method's
            // result says whether the export succeeded.
            helper.ExportReportViews = new BindingList<ReportView> { rv };
            helper.ExportFileName = file;
            return helper.ExportToFile();
        }

        internal static string Run(string exe, string args)
        {
            // Output is read to the end before WaitForExit, because waiting first can hang once
            // the tool fills the output pipe.
            Process p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        // Row 2 (after the group and column header rows) of the sheet: the report's first level;
        // row 3, its first child row, has its cells under band 0's headers by key, as the grid shows them.
        static void AssertSheet(IWorkbook book, string sheet, double received, double childXfer)
        {
            ISheet s = book.GetSheet(sheet);
            Assert.NotNull(s);
            IRow header = s.GetRow(1), level0 = s.GetRow(2);
            // Columns are found by header text, so the check does not depend on column order. The
            // percentage is compared to 4 decimal places.
            int col = header.Cells.First(c => c.StringCellValue == "Received").ColumnIndex;
            Assert.Equal("Ann Baker", level0.GetCell(0).StringCellValue);
            Assert.Equal(received, level0.GetCell(col).NumericCellValue);
            Assert.Equal(childXfer, s.GetRow(3).GetCell(header.Cells.First(c => c.StringCellValue == "% Transfers").ColumnIndex).NumericCellValue, 4);
        }

        [Fact]
        public void TheExtensionPicksTheFormatAndTheFileHoldsTheReport()
        {
            ReportView rv = LiveView();
            string dir = svc.Folder, sheet = "Ann Baker " + rv.ReportFormatDesc;
            double received = AnnRec(svc, null);
            // The expected percentage is taken from the grid's first child row, so the sheets are
            // compared with what the grid shows rather than a recomputed value.
            double childXfer = Convert.ToDouble(rv.ReportGrid.Rows.First().ChildBands.FirstRow.Cells["TotCallsPercXfer"].Value);

            Assert.True(Export(rv, Path.Combine(dir, "r.xlsx")));
            using (FileStream fs = File.OpenRead(Path.Combine(dir, "r.xlsx")))
                AssertSheet(new XSSFWorkbook(fs), sheet, received, childXfer);
            // An upper-case .XLS still selects the older binary format, which is read here with
            // HSSF.
            Assert.True(Export(rv, Path.Combine(dir, "r.XLS")));
            using (FileStream fs = File.OpenRead(Path.Combine(dir, "r.XLS")))
                AssertSheet(new HSSFWorkbook(fs), sheet, received, childXfer);
            // Any other extension gives an Excel 2007 workbook.
            Assert.True(Export(rv, Path.Combine(dir, "r.dat")));
            using (FileStream fs = File.OpenRead(Path.Combine(dir, "r.dat")))
                AssertSheet(new XSSFWorkbook(fs), sheet, received, childXfer);

            Assert.True(Export(rv, Path.Combine(dir, "r.pdf")));
            string text = Run("pdftotext", "-layout \"" + Path.Combine(dir, "r.pdf") + "\" -");
            Assert.Contains("Ann Baker - " + rv.ReportFormatDesc, text);
            Assert.Contains("Received", text);
            // The level-0 line must hold the name, All and the received count, printed in the
            // number's default string form.
            Assert.Matches(@"Ann Baker\s+All\s+" + received + @"\s", text);

            Assert.True(Export(rv, Path.Combine(dir, "r.xps")));
            using (ZipArchive zip = new ZipArchive(File.OpenRead(Path.Combine(dir, "r.xps"))))
            {
                // XPS is a zip package, and the first page's Glyphs elements carry the printed
                // text in UnicodeString.
                ZipArchiveEntry page = zip.GetEntry("Documents/1/Pages/1.fpage");
                Assert.NotNull(zip.GetEntry("FixedDocumentSequence.fdseq"));
                string[] glyphs = XDocument.Load(page.Open()).Descendants().Where(e => e.Name.LocalName == "Glyphs").Select(e => (string)e.Attribute("UnicodeString")).ToArray();
                Assert.Contains("Ann Baker", glyphs);
                Assert.Contains("Received", glyphs);
                Assert.Contains(received.ToString(), glyphs);
            }

            // The report pack opens again with the same data.
            Assert.True(Export(rv, Path.Combine(dir, "r.otr")));
            // The reopened grid must show the same name and received count as the live one.
            ReportView reopened = OpenPack(Path.Combine(dir, "r.otr"));
            Assert.Equal("Ann Baker", reopened.ReportGrid.Rows.First().Cells["LevelName"].Value);
            Assert.Equal(received, Convert.ToDouble(reopened.ReportGrid.Rows.First().Cells["TotCallsRec"].Value));
        }

        // A file-opened report printed to "Default Printer" (resolved without WMI under Mono)
        // lands in the CUPS PDF queue: landscape pages, as InitializePrint sets them.
        [Fact]
        public void AGridPrintedToTheDefaultPrinterGivesLandscapePdfPages()
        {
            string pack = Path.Combine(svc.Folder, "p.otr");
            // The live view is exported and then reopened from the pack, so the printed view is
            // one opened from a file.
            Assert.True(Export(LiveView(), pack));
            ReportView rv = OpenPack(pack);
            // PDFs already in the output folder are recorded first, so only files from this print
            // are counted.
            string[] before = PrintedPdfs();
            rv.PrinterName = "Default Printer";
            rv.ReportGrid.Print();
            string pdf = WaitForPdfs(before, 1).Single();
            string info = Run("pdfinfo", "\"" + pdf + "\"");
            // pdfinfo gives the page size in points, width first, so a page wider than it is tall
            // is landscape.
            Assert.Contains("841 x 595", info);
            Assert.Matches(@"Pages:\s+[1-9]", info);
            string text = Run("pdftotext", "-layout \"" + pdf + "\" -");
            Assert.Matches(@"Ann Baker\s+All\s+" + AnnRec(svc, null) + @"\s", text);
            Assert.Contains("Received", text);
        }

        internal static string[] PrintedPdfs()
        {
            // cups-pdf writes into PDF under the home folder; if that folder is missing, nothing
            // has been printed yet.
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0];
        }

        // cups-pdf names files unpredictably: wait for the queue to empty and take the new ones.
        internal static string[] WaitForPdfs(string[] before, int count)
        {
            string[] added = new string[0];
            // Tries up to 300 rounds of 200 ms, about a minute. It stops once count new files
            // exist and lpstat shows no jobs left on the PDF queue, so the print job has finished
            // before the file is read.
            for (int i = 0; i < 300 && (added.Length < count || Run("lpstat", "-o PDF").Trim() != ""); i++)
            {
                Thread.Sleep(200);
                added = PrintedPdfs().Except(before).ToArray();
            }
            Assert.Equal(count, added.Length);
            return added;
        }
    }
}
