using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Peltaro.OnTraqReportViewer;
using Peltaro.OnTraqReportViewer.Common;
using Xunit;

namespace ReportViewer.Tests
{
    public class ProgramTests
    {
        const string Dead = "http://127.0.0.1:1/";

        // Runs Program.Main with one start argument, or none for null. A timer closes every window it
        // shows (message boxes, the main window) and returns their captions; look sees the main window first.
        public static List<string> RunMain(string arg, Action<MainForm> look = null)
        {
            List<string> shown = new List<string>();
            // Main runs once per process: a scheduler mode left by an earlier call would silence its boxes.
            typeof(Program).GetField("_report_open_mode", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, RptViewerTypes.ReportOpenMode.OpenFromDialogMode);
            using (Timer t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f is MainForm && look != null) look((MainForm)f);
                        shown.Add(f.Text);
                        f.Close();
                    }
                };
                t.Start();
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { arg == null ? new string[0] : new[] { arg } });
            }
            // Main's Application.Exit leaves a quit pending on this thread; take it off so the next
            // window's message loop runs.
            Application.DoEvents();
            return shown;
        }

        static T Field<T>(string name)
        {
            return (T)typeof(Program).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void BadArgumentsEndTheToolWithAMessage()
        {
            // a bad segment count, a missing file, an id that is no number: one "Exiting" box each, no main window
            Assert.Equal(new[] { "Exiting" }, RunMain("1%A%2%5"));
            Assert.Equal(new[] { "Exiting" }, RunMain(Path.Combine(Path.GetTempPath(), "missing.otr")));
            Assert.Equal(new[] { "Exiting" }, RunMain("x%A%2%5%" + Dead));
        }

        // The 7- and 9-segment forms start the scheduler (no window, no message box, even when the
        // service is down); ';' lists give one entry per report.
        [Fact]
        public void SchedulerFormsAreParsedAndRunUnattended()
        {
            Assert.Empty(RunMain("101;201%Ann Baker;Sales%1;4%5%" + Dead + "%f%/tmp/r.xlsx"));
            Assert.Equal(RptViewerTypes.ReportOpenMode.OpenFromScheduler, Program.ReportOpenMode);
            Assert.Equal(new[] { 101, 201 }, Field<int[]>("_objectIdArgs"));
            Assert.Equal(new[] { "Ann Baker", "Sales" }, Field<string[]>("_objectNameArgs"));
            Assert.Equal(new[] { 1, 4 }, Field<int[]>("_reportFormatIdArgs"));
            Assert.Equal("/tmp/r.xlsx", Program.ExportFile);

            Assert.Empty(RunMain("101%Ann Baker%1%5%" + Dead + "%P%PDF"));
            Assert.Equal("PDF", Program.PrinterName);
            Assert.Empty(RunMain("101%Ann Baker%1%5%" + Dead + "%X%y%v%3;4"));
            Assert.Equal(new[] { 3, 4 }, Field<int[]>("_overrideColGrpIDs"));
        }
    }
}
