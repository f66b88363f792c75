/*
 * Drives live reports against the shared reporting service to test charting. Each test opens a
 * ReportView with a saved format, picks a grid cell and runs the report's chart command through
 * reflection. It then compares the ReportChart's bound rows with the grid's own cell values.
 * Helpers build formats by serialising criteria and chart templates into one XML document, walk
 * child bands to reach agent, day, hour and quarter-hour rows, and stand in for the user by
 * raising control events or by polling for modal forms on a timer. A format must be saved before
 * Open uses it, and WhenShown must be started before the action that shows its dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraqReportViewer.Views;
using Peltaro.OnTraQReportViewer.DataService;
using Xunit;
using Criteria = Peltaro.OnTraQReportInterface.Criteria;

namespace ReportViewer.Tests
{
    /// <summary>
    /// One ReportingServiceFixture is shared by every test here; its Url is where each report and
    /// format call goes, and its Folder receives exported files.
    /// </summary>
    public class ChartTests : IClassFixture<ReportingServiceFixture>
    {
        readonly ReportingServiceFixture svc;

        public ChartTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        // A live report as MainForm opens one; the charts it docks are collected.
        ReportView Open(int objectId, string objectName, int formatId, List<ReportChart> charts)
        {
            // ReportNameChanged, RemoveChartsForTemplateRefresh and SetFocusToReportView get empty
            // handlers before LoadReport. ChartViewCreated appends each new view to charts, so the
            // caller finds created charts in the list it passed in.
            ReportView rv = ExportTests.NewView(RptViewerTypes.ReportOpenMode.OpenFromOTClient, new UltraDockManager());
            rv.ObjectId = objectId;
            rv.ObjectName = objectName;
            rv.ReportFormatId = formatId;
            rv.LoggedOnUserId = 7;
            rv.WebRefUrl = svc.Url;
            rv.FormatNameTable = new XMLReportNameTables.ReportFormatNameTable();
            rv.ChartViewCreated += (view, key, caption, tab, tip, image, point, index, floating) => charts.Add((ReportChart)view);
            rv.ReportNameChanged += n => { };
            rv.RemoveChartsForTemplateRefresh += v => { };
            rv.SetFocusToReportView += v => { };
            rv.LoadReport();
            return rv;
        }

        // A saved format over the data's two days, written as the program writes a template:
        // the criteria of a default report, then the chart templates.
        int SaveFormat(string name, params ChartTemplate[] templates)
        {
            // A throwaway view opened with format 1 supplies only its criteria object, which then
            // gets a fixed range over the data's two days.
            Criteria c = Open(100, "Team North", 1, new List<ReportChart>()).CriteriaView.CriteriaObject;
            c.DateSelectionType = 3;
            c.DateRangeStartDate = "6/1/2026";
            c.DateRangeEndDate = "6/2/2026";
            StringWriter sw = new StringWriter();
            using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                // The root holds one serialised Criteria followed by each ChartTemplate in
                // argument order; with no templates the format carries criteria only.
                w.WriteStartElement("CriteriaAndChartTemplates");
                new XmlSerializer(typeof(Criteria)).Serialize(w, c);
                foreach (ChartTemplate t in templates)
                    new XmlSerializer(typeof(ChartTemplate)).Serialize(w, t);
                w.WriteEndElement();
            }
            int id = -1;
            string err = null;
            // The Guid suffix gives every saved format a distinct name across runs against the
            // same service. The new id comes back through ref and stays -1 if the call never sets
            // it.
            new DataUpdate().AddReportFormatData(svc.Url, 7, ref id, name + " " + Guid.NewGuid().ToString("N"), 7, 0, "P", 2, "0", "0", sw.ToString(), ref err);
            return id;
        }

        // Right-click on a grid cell, then "Chart Data..." in the report's menu.
        internal static void ChartData(ReportView rv, UltraGridCell cell)
        {
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            // Runs the two private handlers in the order a right-click and then the menu choice
            // would: first PrepareForChart with the cell, then the toolbar click with a ButtonTool
            // keyed chart.
            typeof(ReportView).GetMethod("PrepareForChart", f).Invoke(rv, new object[] { cell });
            typeof(ReportView).GetMethod("ultraToolbarsManager_ToolClick", f).Invoke(rv, new object[] { null, new ToolClickEventArgs { Tool = new ButtonTool("chart") } });
        }

        // The chart's bound rows: label, then the value per period.
        static List<string> Plotted(ReportChart chart)
        {
            List<string> rows = new List<string>();
            // The chart's DataSource is read as an IListSource. Each bound row becomes its item
            // values joined by spaces: the label, then one number per period.
            foreach (DataRowView r in ((IListSource)chart.theChart.DataSource).GetList())
                rows.Add(string.Join(" ", r.Row.ItemArray.Select(v => v.ToString())));
            return rows;
        }

        // The first row under this one whose column holds the text.
        internal static UltraGridRow Child(UltraGridRow row, string column, string text)
        {
            // Searches all child bands of the row; First throws when no child's cell text matches,
            // and Cells[column] throws for an unknown key, so a wrong name fails the test here.
            return row.ChildBands.Cast<UltraGridChildBand>().SelectMany(b => b.Rows).First(r => r.Cells[column].Value.ToString() == text);
        }

        // The grid's quarter-hour values of a day row, in time order.
        static string QuarterHours(UltraGridRow day, string column)
        {
            // Goes down two levels, from day to hour rows and then from hour to quarter-hour rows,
            // and joins the values in row order.
            return string.Join(" ", day.ChildBands.Cast<UltraGridChildBand>().SelectMany(b => b.Rows)
                .SelectMany(h => h.ChildBands.Cast<UltraGridChildBand>().SelectMany(b => b.Rows))
                .Select(q => q.Cells[column].Value.ToString()));
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree and takes the first match; a name with no match
            // throws IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        // Raises a control's event as the user's click or key would.
        static void Raise(Control control, string onEvent, EventArgs e)
        {
            // Finds the protected On… method by the exact EventArgs type, so a KeyPressEventArgs
            // resolves to OnKeyPress(KeyPressEventArgs).
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        static void Apply(ReportChart chart)
        {
            Raise(Find<Button>(chart, "btnApply"), "OnClick", EventArgs.Empty);
        }

        // The user's part in the next modal window that matches.
        static Timer WhenShown<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the message loop, so it still fires while a modal dialog's
            // loop is running. It stops before act runs, so act runs only once, on the first
            // visible matching form.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
            return timer;
        }

        ReportChart ChartOfAnnsCalls(List<ReportChart> charts, out ReportView rv)
        {
            // Common start for several tests: a fresh two-day format, then a chart of Ann Baker's
            // received calls on the first day. The chart returned is the last one created.
            rv = Open(100, "Team North", SaveFormat("Two days"), charts);
            ChartData(rv, Child(Child(rv.ReportGrid.Rows.First(), "LevelName", "Ann Baker"), "DateHourQtrHour", "6/1/2026").Cells["TotCallsRec"]);
            return charts.Last();
        }

        [Fact]
        public void ChartDataOnAValueCellChartsThatAgentsFieldOverTheDay()
        {
            List<ReportChart> charts = new List<ReportChart>();
            ReportView rv = Open(100, "Team North", SaveFormat("Two days"), charts);
            UltraGridRow day = Child(Child(rv.ReportGrid.Rows.First(), "LevelName", "Ann Baker"), "DateHourQtrHour", "6/1/2026");

            ChartData(rv, day.Cells["TotCallsRec"]);

            // Exactly one chart is created, the report lists that same instance, and default
            // template names start numbering at 1.
            ReportChart chart = Assert.Single(charts);
            Assert.Same(chart, Assert.Single(rv.AllChartViews));
            Assert.Equal("Chart 1", chart.ChartTemplate.TemplateName);
            // A day row's cell charts that field's quarter-hour values for the day, in one series
            // labelled with the field caption.
            Assert.Equal(new[] { "Total Calls Received " + QuarterHours(day, "TotCallsRec") }, Plotted(chart));

            // The team's summary row: its days over the range (no error message on the way).
            UltraGridRow team = rv.ReportGrid.Rows.First();
            string error = null;
            // Any form shown while the summary row is charted counts as an error: its title is
            // kept and the form is closed so the test cannot hang.
            Timer guard = WhenShown<Form>(f => true, f => { error = f.Text; f.Close(); });
            ChartData(rv, team.Cells["TotCallsRec"]);
            guard.Stop();
            Assert.Null(error);
            Assert.Equal("Chart 2", charts[1].ChartTemplate.TemplateName);
            Assert.Equal(new[] { "Total Calls Received " + string.Join(" ", new[] { "6/1/2026", "6/2/2026" }.Select(d => Child(team, "DateHourQtrHour", d).Cells["TotCallsRec"].Value)) }, Plotted(charts[1]));

            // With week totals shown, a week row and the summary row whose first child is that week
            // chart the week.
            using (LiveReportTests.Dialogs d = new LiveReportTests.Dialogs())
            {
                // Checking the option and submitting reruns the report, so the rows are read again
                // from ReportGrid afterwards.
                Find<CheckBox>(rv, "showWeekMonthTotal").Checked = true;
                LiveReportTests.Click(rv, "submitRptOptionsBtn_Click");
                UltraGridRow week = rv.ReportGrid.Rows.First().ChildBands.FirstRow;
                ChartData(rv, week.Cells["TotCallsRec"]);
                ChartData(rv, rv.ReportGrid.Rows.First().Cells["TotCallsRec"]);
                Assert.Empty(d.Texts);
                Assert.Equal(4, charts.Count);
                // The week row and the summary row each give one series holding just the week's
                // total.
                Assert.All(charts.Skip(2), c => Assert.Equal(new[] { "Total Calls Received " + week.Cells["TotCallsRec"].Value }, Plotted(c)));
            }
        }

        [Fact]
        public void ApplyChartsTheObjectAndTheFieldChosenInTheOptions()
        {
            List<ReportChart> charts = new List<ReportChart>();
            ReportView rv = Open(100, "Team North", SaveFormat("Two days"), charts);
            UltraGridRow team = rv.ReportGrid.Rows.First();
            ChartData(rv, Child(Child(team, "LevelName", "Ann Baker"), "DateHourQtrHour", "6/1/2026").Cells["TotCallsRec"]);
            ReportChart chart = charts[0];

            // Fields chart: another agent, a second field (mirrored in the template's list).
            ComboBox fieldsObject = Find<ComboBox>(chart, "fieldsObject");
            // Choosing another agent in the fields tab makes Apply chart that agent's first day
            // instead.
            fieldsObject.SelectedIndex = fieldsObject.FindStringExact("Carl Dunn");
            CheckedListBox fields = Find<CheckedListBox>(chart, "fieldsFields");
            fields.SetItemChecked(fields.FindStringExact("Total Calls Answered"), true);
            Apply(chart);
            UltraGridRow carl = Child(Child(team, "LevelName", "Carl Dunn"), "DateHourQtrHour", "6/1/2026");
            Assert.Equal(new[] { "Total Calls Received " + QuarterHours(carl, "TotCallsRec"), "Total Calls Answered " + QuarterHours(carl, "TotCallsAnswered") }, Plotted(chart));
            // The fields checked on the fields tab are also checked in the template's list of
            // fields to chart.
            Assert.Equal(fields.CheckedItems.Cast<string>(), Find<CheckedListBox>(chart, "listbxFieldsToChart").CheckedItems.Cast<string>());

            // Objects chart: another field, for two agents.
            UltraTabControl tabs = Find<UltraTabControl>(chart, "tabChartTypes");
            // Tabs[1] is the objects tab; once it is selected, Apply uses that tab's field and
            // objects.
            tabs.SelectedTab = tabs.Tabs[1];
            ComboBox objectsField = Find<ComboBox>(chart, "objectsField");
            objectsField.SelectedIndex = objectsField.FindStringExact("Total Calls Answered");
            CheckedListBox objects = Find<CheckedListBox>(chart, "objectsObjects");
            objects.SetItemChecked(objects.FindStringExact("Eve Fox"), true);
            Apply(chart);
            // One series per checked agent, in list order: the agent charted first stays checked
            // alongside Eve Fox.
            Assert.Equal(new[] { "Ann Baker", "Eve Fox" }.Select(a => a + " " + QuarterHours(Child(Child(team, "LevelName", a), "DateHourQtrHour", "6/1/2026"), "TotCallsAnswered")), Plotted(chart));
        }

        /// <summary>
        /// Goes down one level only, to the day row's hour children.
        /// </summary>
        static string Hours(UltraGridRow day, string column)
        {
            return string.Join(" ", day.ChildBands.Cast<UltraGridChildBand>().SelectMany(b => b.Rows).Select(h => h.Cells[column].Value.ToString()));
        }

        static void AssertRestored(ReportChart chart, string plotted)
        {
            // Checks what the saved template set: its name, a column chart, the left title, a
            // custom Y range with a maximum of 50, and the single series.
            Assert.Equal("Calls by hour", chart.ChartTemplate.TemplateName);
            Assert.Equal(ChartType.ColumnChart, chart.theChart.ChartType);
            Assert.Equal("Calls", chart.theChart.TitleLeft.Text);
            Assert.Equal(AxisRangeType.Custom, chart.theChart.Axis.Y.RangeType);
            Assert.Equal(50, chart.theChart.Axis.Y.RangeMax);
            Assert.Equal(new[] { plotted }, Plotted(chart));
        }

        [Fact]
        public void ChartsSavedInATemplateOrAReportPackComeBackWithTheirSettings()
        {
            // A chart made from a cell, set to hourly columns, saved with a Y axis format.
            List<ReportChart> charts = new List<ReportChart>();
            ReportView rv = Open(100, "Team North", SaveFormat("Two days"), charts);
            ChartData(rv, Child(Child(rv.ReportGrid.Rows.First(), "LevelName", "Ann Baker"), "DateHourQtrHour", "6/1/2026").Cells["TotCallsRec"]);
            // Column style with the second frequency entry gives hourly columns, which the hourly
            // plotted string below depends on.
            Find<ComboBox>(charts[0], "style").SelectedIndex = (int)ReportChart.ChartingStyle.ColumnStyle;
            Find<ComboBox>(charts[0], "cboAdHocFrequency").SelectedIndex = 1;
            charts[0].ChartTemplate.TemplateName = "Calls by hour";
            // Copies the controls' state into ChartTemplate first; the Y-axis fields are then
            // written directly on the template.
            charts[0].LoadChartTemplateObjectFromControls();
            ChartTemplate t = charts[0].ChartTemplate;
            t.ChartCreateType = 1;
            t.ChartTitle = "Calls";
            // Turning off auto scale with "0" is why the restored chart reports a Custom Y range.
            t.YAutoScale = "0";
            t.YLabelMinScale = 0;
            t.YLabelMaxScale = 50;

            // The template's chart: the report's top object over the report's dates.
            charts.Clear();
            rv = Open(100, "Team North", SaveFormat("With chart", t), charts);
            UltraGridRow team = rv.ReportGrid.Rows.First();
            // The restored chart covers the top object across both days in one series: day one's
            // hour values, then day two's.
            string plotted = "Total Calls Received " + Hours(Child(team, "DateHourQtrHour", "6/1/2026"), "TotCallsRec") + " " + Hours(Child(team, "DateHourQtrHour", "6/2/2026"), "TotCallsRec");
            AssertRestored(Assert.Single(charts), plotted);

            // Exported with its report to a report pack and opened from there.
            string otr = Path.Combine(svc.Folder, "pack.otr");
            ExportHelper export = new ExportHelper(RptViewerTypes.ReportOpenMode.OpenFromOTClient);
            export.ExportReportViews = new BindingList<ReportView> { rv };
            export.ExportFileName = otr;
            Assert.True(export.ExportToFile());
            charts.Clear();
            ReportView file = ExportTests.NewView(RptViewerTypes.ReportOpenMode.OpenFromDialogMode, new UltraDockManager());
            // The pack is read back the way a dialog-mode open reads it: the first ReportRun node
            // becomes the view's report document.
            XPathNodeIterator run = new XPathDocument(otr).CreateNavigator().Select("/ReportPack/ReportRun");
            run.MoveNext();
            file.ReportRunXPathDoc = new XPathDocument(((XPathNavigator)new SerializableXPathNavigator(run.Current)).ReadSubtree());
            file.HeaderNameTable = new XMLReportNameTables.ReportHeaderNameTable();
            file.OtrFileName = otr;
            file.ChartViewCreated += (view, key, caption, tab, tip, image, point, index, floating) => charts.Add((ReportChart)view);
            file.LoadReport();
            AssertRestored(Assert.Single(charts), plotted);
        }

        [Fact]
        public void FormatYAxisValidatesTheScaleThenRestylesTheChartAndItsTemplate()
        {
            ReportView rv;
            ReportChart chart = ChartOfAnnsCalls(new List<ReportChart>(), out rv);
            string refused = null;
            // The first min/max pair, 10 over 5, must be refused with a message. The second, 10 to
            // 40, is then confirmed with OK.
            WhenShown<FormatAxis>(d => d.Text == "Format Y Axis", d =>
            {
                Find<TextBox>(d, "txtTitle").Text = "Calls";
                Find<CheckBox>(d, "ckbAutoScale").Checked = false;
                Find<TextBox>(d, "txtMinScale").Text = "10";
                Find<TextBox>(d, "txtMaxScale").Text = "5";
                // refused becomes "accepted" only if validation passes, which would then fail the
                // message assert below.
                if (d.FormatSelectionsValid(ref refused)) refused = "accepted";
                Find<TextBox>(d, "txtMinScale").Text = "10";
                Find<TextBox>(d, "txtMaxScale").Text = "40";
                Find<Button>(d, "btnOK").PerformClick();
            });

            // The button shows the dialog modally, so the timer's action runs and finishes inside
            // this call.
            Raise(Find<Button>(chart, "btnYAxis"), "OnClick", EventArgs.Empty);

            Assert.Equal("Minimum value must not be greater than Maximum if Use Min/Max is selected.", refused);
            Assert.Equal("Calls", chart.theChart.TitleLeft.Text);
            Assert.Equal(AxisRangeType.Custom, chart.theChart.Axis.Y.RangeType);
            Assert.Equal(new[] { 10.0, 40.0 }, new[] { chart.theChart.Axis.Y.RangeMin, chart.theChart.Axis.Y.RangeMax });
            chart.LoadChartTemplateObjectFromControls();
            // The dialog's choices reach the template only through
            // LoadChartTemplateObjectFromControls: auto scale off as 0, with min 10 and max 40.
            Assert.Equal("Calls 0 10 40", chart.ChartTemplate.ChartTitle + " " + chart.ChartTemplate.YAutoScale + " " + chart.ChartTemplate.YLabelMinScale + " " + chart.ChartTemplate.YLabelMaxScale);
        }

        [Fact]
        public void RenamingAChartTemplateNeedsANameUniqueInTheReport()
        {
            List<ReportChart> charts = new List<ReportChart>();
            ReportView rv;
            ReportChart first = ChartOfAnnsCalls(charts, out rv);
            ChartData(rv, Child(Child(rv.ReportGrid.Rows.First(), "LevelName", "Eve Fox"), "DateHourQtrHour", "6/2/2026").Cells["TotCallsRec"]);
            ReportChart second = charts[1];
            List<string> renamed = new List<string>();
            rv.ChartNameChanged += (key, now, before) => renamed.Add(key + " " + now + " " + before);

            TextBox name = Find<TextBox>(first, "txtTemplateName");
            KeyPressEventArgs hyphen = new KeyPressEventArgs('-');
            Raise(name, "OnKeyPress", hyphen);
            // The name box swallows a hyphen keypress.
            Assert.True(hyphen.Handled);
            name.Text = "Ann calls";
            // Return commits the rename; ChartNameChanged receives the view key, the new name and
            // the old name.
            Raise(name, "OnKeyUp", new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { first.ChartViewKey + " Ann calls Chart 1" }, renamed);
            Assert.Equal("Ann calls", first.ChartTemplate.TemplateName);

            // The same name on the report's other chart is refused with a message.
            bool warned = false;
            // A duplicate name brings up a titled message box; closing it lets OnLeave return, and
            // the template keeps "Chart 2".
            WhenShown<Form>(f => f.Text == "Change Chart Template Name", f => { warned = true; f.Close(); });
            Find<TextBox>(second, "txtTemplateName").Text = "Ann calls";
            Raise(Find<TextBox>(second, "txtTemplateName"), "OnLeave", EventArgs.Empty);
            Assert.True(warned);
            Assert.Equal("Chart 2", second.ChartTemplate.TemplateName);
            // The refused rename raises no second ChartNameChanged.
            Assert.Single(renamed);
        }
    }
}
