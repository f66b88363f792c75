using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DrameTix;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Peltaro.OnTraQReportViewer.DataService;
using Peltaro.OnTraQReportInterface;
using Xunit;

namespace ReportViewer.Tests
{
    // The unattended start: the exe run with the 7/9-segment argument, no window, no message box.
    public class SchedulerTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;
        readonly string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "ReportViewer.Tests"), "003_PeltaroOnTraqReportViewer"), "OnTraqReportViewer.exe");

        public SchedulerTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        string Schedule(string ids, string names, string formats, string tail)
        {
            return ExportTests.Run("mono", "\"" + exe + "\" \"" + ids + "%" + names + "%" + formats + "%7%" + svc.Url + "%" + tail + "\"");
        }

        // Two reports in one workbook; the V list is shorter than the report list, so only the
        // first report shows its override group (Sales) and the second keeps Total. The first
        // template carries a chart, which the scheduler builds without a window.
        [Fact]
        public void ExportRunWritesEveryListedReportIntoOneFile()
        {
            int charted = ExportTests.AddJuneTemplate(svc, "<ChartTemplate><TemplateName>Calls</TemplateName><ChartIndex>1</ChartIndex></ChartTemplate>");
            int plain = ExportTests.AddJuneTemplate(svc, "");
            string file = Path.Combine(svc.Folder, "scheduled.xlsx");
            Schedule("101;101", "Ann Baker;Ann Baker", charted + ";" + plain, "f%" + file + "%V%201");

            using (FileStream fs = File.OpenRead(file))
            {
                XSSFWorkbook book = new XSSFWorkbook(fs);
                Assert.Equal(2, book.NumberOfSheets);
                Assert.Equal(new[] { "--Sales--", "--Total--" }, Enumerable.Range(0, 2).Select(i => book.GetSheetAt(i).GetRow(0).GetCell(2).StringCellValue.Split('\n')[0]));
                Assert.Equal(ExportTests.AnnRec(svc, "201"), book.GetSheetAt(0).GetRow(2).GetCell(2).NumericCellValue);
                Assert.Equal(ExportTests.AnnRec(svc, null), book.GetSheetAt(1).GetRow(2).GetCell(2).NumericCellValue);
            }

            // The same report twice under a name with a slash: the second sheet takes a number.
            file = Path.Combine(svc.Folder, "twice.xlsx");
            Schedule("101;101", "Ann/Baker;Ann/Baker", plain + ";" + plain, "f%" + file);
            using (FileStream fs = File.OpenRead(file))
                Assert.Equal(2, new XSSFWorkbook(fs).NumberOfSheets);
        }

        // A pack names the ACD system the service gives for the account, which its columns were built for.
        [Fact]
        public void PackRunNamesTheAccountsAcdSystem()
        {
            List<CustomAgentStatesList.CustomAgentState> states = new List<CustomAgentStatesList.CustomAgentState>();
            AcdSystemType acd = AcdSystemType.Avaya;
            new DataRetrieval().GetCustomAgentStatesForObjectsAccount(svc.Url, 101, ref states, ref acd);
            string file = Path.Combine(svc.Folder, "scheduled.otr");
            Schedule("101;201", "Ann Baker;Sales", "1;4", "F%" + file);
            Assert.Equal(new[] { acd.ToString(), acd.ToString() }, XDocument.Load(file).Descendants("ACDSystemType").Select(e => e.Value));
        }

        // Each report's grid goes to the named printer.
        [Fact]
        public void PrintRunPrintsEachReportToTheNamedPrinter()
        {
            int template = ExportTests.AddJuneTemplate(svc, "");
            string[] before = ExportTests.PrintedPdfs();
            Schedule("101;102", "Ann Baker;Carl Dunn", template + ";" + template, "P%PDF");
            foreach (string pdf in ExportTests.WaitForPdfs(before, 2))
                Assert.Contains("841 x 595", ExportTests.Run("pdfinfo", "\"" + pdf + "\""));
        }
    }
}
