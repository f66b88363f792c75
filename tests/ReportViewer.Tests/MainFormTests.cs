/*
 * Drives the main window through ProgramTests.RunMain against a shared ReportingServiceFixture,
 * then reads and sets private fields of MainForm and ReportView by reflection. The tests check
 * which reports and charts open, in which docked panes, and what is written back to the service's
 * files. RunMain calls the callback for each open MainForm on each timer tick, before closing it.
 * Values are therefore copied into locals inside the callback and asserted only after Main
 * returns. Tests whose callback could run again guard on one of those locals.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinDock;
using Peltaro.OnTraqReportViewer;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraqReportViewer.Views;
using Xunit;

namespace ReportViewer.Tests
{
    /// <summary>
    /// IClassFixture gives every test in this class one fixture instance; svc.Url is passed as the
    /// last start-argument segment and svc.Folder holds the files the tests read and write.
    /// </summary>
    public class MainFormTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;

        public MainFormTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field ends in a
        /// NullReferenceException; a wrong T ends in an InvalidCastException.
        /// </summary>
        static T Field<T>(MainForm f, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        // The one report the main window holds and the tab of its docked pane.
        static ReportView OpenReport(MainForm f, out string tab)
        {
            // Assert.Single fails unless exactly one report view is open. The tab text comes back
            // as null when the report's pane is closed.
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
            // RunMain returns the caption of every window its timer closed, so a list holding only
            // the main window's caption means no message box appeared.
            Assert.Equal(new[] { "OnTraq Report Viewer" }, ProgramTests.RunMain("101%Ann Baker%1%5%" + svc.Url, f => rv = OpenReport(f, out tab)));
            Assert.Equal("Ann Baker - Default", tab);
            Assert.Equal(RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentPerformanceReport, rv.ReportType);
            Assert.NotNull(rv.ReportDatasetXML);
        }

        // A report pack written by the program's export opens in a docked pane from the command line,
        // and by File > Open in an empty main window, where its pane fills the client area.
        [Fact]
        public void ReportPackArgumentOpensItsReportsInDockedPanes()
        {
            // The first run only exports the live report views to pack.otr through ExportHelper;
            // the second run opens that file as its start argument.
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
            // "pack.otr - 1" is 12 characters, so the check compares only the start of the name;
            // Substring throws if the name is shorter.
            Assert.Equal("pack.otr - 1", rv.ReportName.Substring(0, 12));

            Rectangle free = Rectangle.Empty, pane = Rectangle.Empty;
            // A null argument starts Main with no arguments, so the main window opens with no
            // report; the private open-mode field and the private OpenReportViewsFromOtrFile are
            // then driven directly.
            Assert.Equal(new[] { "OnTraq Report Viewer" }, ProgramTests.RunMain(null, f =>
            {
                // what File > Open does with the file picked in its dialog
                typeof(MainForm).GetField("m_report_open_mode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, RptViewerTypes.ReportOpenMode.OpenFromDialogMode);
                typeof(MainForm).GetMethod("OpenReportViewsFromOtrFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { pack });
                free = f.Controls.OfType<MdiClient>().Single().Bounds;
                // the tab area that holds the report's tab page
                pane = OpenReport(f, out tab).Parent.Parent.Bounds;
            }));
            // Equal rectangles mean the pack's tab area covers the whole MDI client area of the
            // empty window.
            Assert.Equal(free, pane);
        }

        // Life of Call on a 1 June row of an agent's report: the agent's calls of that day, in a new pane.
        [Fact]
        public void LifeOfCallOpensTheAgentsCallsOfTheRowsDay()
        {
            ReportView loc = null;
            ProgramTests.RunMain("101%Ann Baker%1%5%" + svc.Url, f =>
            {
                // Index 0 is the live report opened from the argument; OpenReportViewWithOTClient
                // appends the Life of Call view, read back at index 1.
                ReportView rv = Field<BindingList<ReportView>>(f, "all_reportviews")[0];
                // what right-clicking the row sets
                typeof(ReportView).GetField("m_lifeofcallStartDate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(rv, "6/1/2026 12:00:00 AM");
                typeof(ReportView).GetField("m_lifeofcallEndDate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(rv, "6/2/2026 12:00:00 AM");
                f.OpenReportViewWithOTClient(rv);
                loc = Field<BindingList<ReportView>>(f, "all_reportviews")[1];
            });
            Assert.Equal(RptViewerTypes.CriteriaTypes.ReportType.HistoricalAgentLifeOfCallReport, loc.ReportType);
            // The criteria end date is expected to be the row's day, "6/1/2026", although
            // m_lifeofcallEndDate was set to the next midnight.
            Assert.Equal("6/1/2026", loc.CriteriaView.CriteriaObject.DateRangeEndDate);
            // The XPath counts LEVEL0 elements anywhere in the returned dataset; the fixture's
            // data for that agent and day is expected to give three.
            Assert.Equal(3, loc.ReportDatasetXML.CreateNavigator().Select("//LEVEL0").Count);
        }

        // Save As of a live report after a chart was made from a cell: the chart's template is
        // written with the new format and its pane stays open.
        [Fact]
        public void SaveAsKeepsTheChartMadeSinceTheTemplateLoaded()
        {
            string saved = null, added = null;
            bool paneOpen = false;
            ProgramTests.RunMain("100%Team North%1%5%" + svc.Url, f =>
            {
                // Once added is set, later calls of the callback return at once, so the report is
                // not rerun and saved a second time.
                if (added != null) return;
                ReportView rv = Field<BindingList<ReportView>>(f, "all_reportviews")[0];
                using (LiveReportTests.Dialogs d = new LiveReportTests.Dialogs())
                {
                    LiveReportTests.SetRange(rv, "06/01/2026", "06/02/2026");
                    LiveReportTests.Click(rv, "submitRptOptionsBtn_Click");
                    // Finds the "Ann Baker" child of the first grid row, then its "6/1/2026"
                    // child, and makes a chart from its TotCallsRec cell; the next line expects
                    // exactly one chart view.
                    ChartTests.ChartData(rv, ChartTests.Child(ChartTests.Child(rv.ReportGrid.Rows.First(), "LevelName", "Ann Baker"), "DateHourQtrHour", "6/1/2026").Cells["TotCallsRec"]);
                    ReportChart chart = Field<BindingList<ReportChart>>(f, "all_chartviews").Single();
                    LiveReportTests.Ctl<TextBox>(rv, "criteriaNameText").Text = "Team Chart";
                    LiveReportTests.Click(rv, "saveCriteriaBtn_Click");
                    // Falls back to "" so that added is non-null even when no dialog text was
                    // caught, which also stops the guard above.
                    added = d.Texts.LastOrDefault() ?? "";
                    DockableControlPane pane = Field<UltraDockManager>(f, "ultraDockManager").PaneFromControl(chart);
                    paneOpen = pane != null && !pane.Closed;
                    // Reads the fixture's ReportFormats.xml, picks the format whose ReportFormatId
                    // matches the report's, and takes its ReportFormatXml text.
                    saved = XDocument.Load(Path.Combine(svc.Folder, "ReportFormats.xml")).Root.Elements("ReportFormat")
                        .Single(e => (int)e.Element("ReportFormatId") == rv.ReportFormatId).Element("ReportFormatXml").Value;
                }
            });
            Assert.Equal("Template successfully added.", added);
            Assert.Contains("<ChartTemplate", saved);
            Assert.True(paneOpen);
        }

        // Closing a report pane that has a chart, from its close button, answered Yes: both panes
        // close, both master lists let go of them and the program runs on.
        [Fact]
        public void ClosingAReportWithAChartClosesBothPanes()
        {
            bool reportClosed = false, chartClosed = false;
            List<string> asked = null;
            System.Exception thrown = null;
            int left = -1;
            ProgramTests.RunMain("100%Team North%1%5%" + svc.Url, f =>
            {
                // asked is set inside the block, so a later call of the callback skips the whole
                // close sequence.
                if (asked != null) return;
                ReportView rv = Field<BindingList<ReportView>>(f, "all_reportviews")[0];
                UltraDockManager dm = Field<UltraDockManager>(f, "ultraDockManager");
                using (LiveReportTests.Dialogs d = new LiveReportTests.Dialogs())
                {
                    LiveReportTests.SetRange(rv, "06/01/2026", "06/02/2026");
                    LiveReportTests.Click(rv, "submitRptOptionsBtn_Click");
                    ChartTests.ChartData(rv, ChartTests.Child(ChartTests.Child(rv.ReportGrid.Rows.First(), "LevelName", "Ann Baker"), "DateHourQtrHour", "6/1/2026").Cells["TotCallsRec"]);
                    DockableControlPane chart = dm.PaneFromControl(Field<BindingList<ReportChart>>(f, "all_chartviews").Single());
                    // Invokes the dock manager's non-public PaneButtonClicked on the report's
                    // pane. Reflection wraps any exception in a TargetInvocationException, so the
                    // inner one is kept for Assert.Null to report.
                    try { typeof(UltraDockManager).GetMethod("PaneButtonClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dm, new object[] { dm.PaneFromControl(rv) }); }
                    catch (TargetInvocationException e) { thrown = e.InnerException; }
                    asked = d.Texts;
                    reportClosed = dm.PaneFromControl(rv).Closed;
                    chartClosed = chart.Closed;
                }
                // Counted after the dialog helper is disposed; a sum of 0 means neither master
                // list still holds the report or its chart.
                left = Field<BindingList<ReportChart>>(f, "all_chartviews").Count + Field<BindingList<ReportView>>(f, "all_reportviews").Count;
            });
            Assert.Null(thrown);
            Assert.Contains(asked, t => t.StartsWith("By closing this report, you are closing all of its charts."));
            Assert.True(reportClosed && chartClosed);
            Assert.Equal(0, left);
        }
    }
}
