using System.ComponentModel;
using System.IO;
using System.Reflection;
using Infragistics.Win.UltraWinDock;
using Peltaro.OnTraqReportViewer;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraqReportViewer.Views;
using Xunit;

namespace ReportViewer.Tests
{
    public class MainFormTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;

        public MainFormTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        static T Field<T>(MainForm f, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        // The one report the main window holds and the tab of its docked pane.
        static ReportView OpenReport(MainForm f, out string tab)
        {
            ReportView rv = Assert.Single(Field<BindingList<ReportView>>(f, "all_reportviews"));
            DockableControlPane pane = Field<UltraDockManager>(f, "ultraDockManager").PaneFromControl(rv);
            tab = pane.Closed ? null : pane.TextTab;
            return rv;
        }

        // The live start argument: the template (format 1, "Default") and data come from the service.
        [Fact]
        public void LiveArgumentOpensTheReportFromTheService()
        {
            string tab = null;
            ReportView rv = null;
            Assert.Equal(new[] { "OnTraq Report Viewer" }, ProgramTests.RunMain("101%Ann Baker%1%5%" + svc.Url, f => rv = OpenReport(f, out tab)));
            Assert.Equal("Ann Baker - Default", tab);
            Assert.Equal(RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport, rv.ReportType);
            Assert.NotNull(rv.ReportDatasetXML);
        }

        // A report pack written by the program's export opens in a docked pane from the command line.
        [Fact]
        public void ReportPackArgumentOpensItsReportsInDockedPanes()
        {
            string pack = Path.Combine(svc.Folder, "pack.otr"), tab = null;
            ProgramTests.RunMain("201%Sales%4%5%" + svc.Url, f =>
            {
                ExportHelper eh = new ExportHelper(Program.ReportOpenMode);
                eh.ExportReportViews = Field<BindingList<ReportView>>(f, "all_reportviews");
                eh.ExportFileName = pack;
                Assert.True(eh.ExportToFile());
            });
            ReportView rv = null;
            Assert.Equal(new[] { "OnTraq Report Viewer" }, ProgramTests.RunMain(pack, f => rv = OpenReport(f, out tab)));
            Assert.Equal("Sales - Default", tab);
            Assert.Equal(RptViewerTypes.ReportOpenMode.OpenFromStandaloneLaunch, Program.ReportOpenMode);
            Assert.Equal("pack.otr - 1", rv.ReportName.Substring(0, 12));
        }
    }
}
