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
    public class ProgramTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;

        public ProgramTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        // Runs Program.Main with one start argument. A timer closes every window it shows (message
        // boxes, the main window) and returns their captions; look sees the main window first.
        public static List<string> RunMain(string arg, Action<MainForm> look = null)
        {
            List<string> shown = new List<string>();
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
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { arg } });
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
            Assert.Equal(new[] { "Exiting" }, RunMain(Path.Combine(svc.Folder, "missing.otr")));
            Assert.Equal(new[] { "Exiting" }, RunMain("x%A%2%5%http://127.0.0.1:1/"));
        }

        [Fact]
        public void SchedulerFormsRunUnattended()
        {
            // 7 segments, F: the reports of both ';' listed objects go to one file, with no window
            string file = Path.Combine(svc.Folder, "sched.otr");
            Assert.Empty(RunMain("101;201%Ann Baker;Sales%1;4%5%" + svc.Url + "%f%" + file));
            Assert.Equal(RptViewerTypes.ReportOpenMode.OpenFromScheduler, Program.ReportOpenMode);
            Assert.Equal(new[] { 101, 201 }, Field<int[]>("_objectIdArgs"));
            Assert.Equal(new[] { 1, 4 }, Field<int[]>("_reportFormatIdArgs"));
            Assert.Equal(2, new System.Xml.XPath.XPathDocument(file).CreateNavigator().Select("/ReportPack/ReportRun").Count);

            // 7 segments, P; 9 segments with a V list
            RunMain("101%Ann Baker%1%5%http://127.0.0.1:1/%P%PDF");
            Assert.Equal("PDF", Program.PrinterName);
            RunMain("101%Ann Baker%1%5%http://127.0.0.1:1/%X%y%v%3;4");
            Assert.Equal(new[] { 3, 4 }, Field<int[]>("_overrideColGrpIDs"));
        }
    }
}
