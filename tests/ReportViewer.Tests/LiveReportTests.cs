/*
 * Drives report views the way a user does and checks the resulting data and grid. Open builds and
 * hosts each view against the fixture's service URL, and Ctl finds criteria controls by name.
 * Click and UserDoes invoke private handlers and grid methods by reflection, and Data reloads the
 * report's dataset XML for assertions. A Dialogs instance must be alive around any step that can
 * show a message box or picker, because its timer is what closes them. Views opened in a test stay
 * hosted until Dispose closes their forms.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraqReportViewer.Views;
using Xunit;
using AcdSystemType = DrameTix.AcdSystemType;
using ReportType = Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes.ReportType;

namespace ReportViewer.Tests
{
    // A live report (object viewer mode) against the reporting-service stand-in, driven through
    // its criteria panel the way a user does. Message boxes are answered by Dialogs.
    public class LiveReportTests : IClassFixture<ReportingServiceFixture>, IDisposable
    {
        /// <summary>
        /// Shared across the class's tests by the xUnit class fixture; only its Url is used here.
        /// </summary>
        readonly ReportingServiceFixture svc;
        /// <summary>
        /// Every name any opened view passed through ReportNameChanged, oldest first, so tests read
        /// the last one.
        /// </summary>
        readonly List<string> tabNames = new List<string>();
        /// <summary>
        /// Host forms of the views from Open, disposed together when the test ends.
        /// </summary>
        readonly List<Form> hosts = new List<Form>();

        public LiveReportTests(ReportingServiceFixture svc)
        {
            this.svc = svc;
        }

        public void Dispose()
        {
            hosts.ForEach(f => f.Dispose());
        }

        // Answers every message box the program shows (Yes, else OK) and keeps its text;
        // other dialogs are handed to OnDialog.
        internal class Dialogs : IDisposable
        {
            /// <summary>
            /// Message texts in the order the boxes appeared, including confirmations that were
            /// answered Yes.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// Called for any other modal form, such as a picker; it must close that form itself,
            /// for example by pressing OK, or the next tick calls it again.
            /// </summary>
            public Action<Form> OnDialog;
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the message
            /// loop of a modal dialog that the code under test is waiting on.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 100 };

            public Dialogs()
            {
                timer.Tick += delegate
                {
                    // Copied first because answering a box closes it, which can change
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        Type t = f.GetType();
                        // Message boxes are recognised by the form type's name and read through
                        // its private msgbox_text and msgbox_buttons fields, so this depends on
                        // the runtime's own message box form.
                        if (t.Name == "MessageBoxForm")
                        {
                            Texts.Add((string)t.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            MessageBoxButtons b = (MessageBoxButtons)t.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            // Yes for YesNo and YesNoCancel, OK otherwise, so every confirmation
                            // is accepted and the flow it guards goes on.
                            f.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                        }
                        else if (f.Modal && OnDialog != null)
                            OnDialog(f);
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // Boxes shown after this are no longer answered.
                timer.Dispose();
            }
        }

        /// <summary>
        /// Creates a view in the client open mode for the given object and template and loads it.
        /// It then hosts the view docked in a shown 1200 by 900 form so the grid gets a real
        /// layout, which the header hit test in the column test relies on.
        /// </summary>
        ReportView Open(int objectId, string objectName, int formatId)
        {
            ReportView rv = ExportTests.NewView(RptViewerTypes.ReportOpenMode.OpenFromOTClient, new UltraDockManager(), AcdSystemType.HIPATH_4000);
            rv.ObjectId = objectId;
            rv.ObjectName = objectName;
            rv.ReportFormatId = formatId;
            rv.LoggedOnUserId = 7;
            rv.WebRefUrl = svc.Url;
            rv.FormatNameTable = new XMLReportNameTables.ReportFormatNameTable();
            // Only tab names are recorded; the other two events get empty handlers.
            rv.ReportNameChanged += n => tabNames.Add(n);
            rv.RemoveChartsForTemplateRefresh += v => { };
            rv.SetFocusToReportView += v => { };
            rv.LoadReport();
            Form host = new Form { Size = new Size(1200, 900) };
            hosts.Add(host);
            rv.Dock = DockStyle.Fill;
            host.Controls.Add(rv);
            host.Show();
            return rv;
        }

        internal static T Ctl<T>(ReportView rv, string name) where T : Control
        {
            // Searches all nested criteria controls; Single fails the test if the name is missing
            // or appears twice.
            return (T)rv.CriteriaView.Controls.Find(name, true).Single();
        }

        internal static void Click(ReportView rv, string handler)
        {
            // Calls the named private CriteriaView handler with a null sender and EventArgs.Empty;
            // it runs synchronously, so any box it shows must be answered by a live Dialogs.
            typeof(CriteriaView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rv.CriteriaView, new object[] { null, EventArgs.Empty });
        }

        static DataSet Data(ReportView rv)
        {
            // Rebuilds a DataSet from the view's report XML so tables and columns can be checked
            // by name; a table absent from the XML comes back null from Tables.
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(rv.ReportDatasetXML.CreateNavigator().OuterXml));
            return ds;
        }

        internal static void SetRange(ReportView rv, string start, string end)
        {
            Ctl<RadioButton>(rv, "dateRange").Checked = true;
            // Parsed in the invariant culture, so the strings are month/day/year.
            Ctl<DateTimePicker>(rv, "startDate").Value = DateTime.Parse(start, System.Globalization.CultureInfo.InvariantCulture);
            Ctl<DateTimePicker>(rv, "enddate").Value = DateTime.Parse(end, System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void DisplayRerunsTheReportForTheEditedCriteriaAndRefusesBadOnes()
        {
            ReportView rv = Open(101, "Ann Baker", 1);
            using (Dialogs d = new Dialogs())
            {
                // A single day with quarter hour and hour detail unticked and the Sales group
                // added.
                SetRange(rv, "06/02/2026", "06/02/2026");
                Ctl<CheckBox>(rv, "showQtrHour").Checked = false;
                Ctl<CheckBox>(rv, "showHour").Checked = false;
                CheckedListBox groups = Ctl<CheckedListBox>(rv, "columnsGroupList");
                // Finds Sales by the text each list item shows.
                groups.SetItemChecked(groups.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("Sales"), true);
                Click(rv, "submitRptOptionsBtn_Click");
                Assert.Empty(d.Texts);
                DataSet ds = Data(rv);
                // Only the one chosen day appears, and no hour table is produced because hour
                // detail is off.
                Assert.Equal(new[] { "6/2/2026" }, ds.Tables["LEVEL0PerfDate"].Rows.Cast<DataRow>().Select(r => (string)r["DateHourQtrHour"]).Distinct());
                Assert.Null(ds.Tables["LEVEL0Hour"]);
                Assert.True(ds.Tables["LEVEL0"].Columns.Contains("SalesCallsRec"));
                // The new group's column reaches both the data and the SalesCalls group of the
                // first grid band.
                Assert.Contains("SalesCallsRec", rv.ReportGrid.DisplayLayout.Bands[0].Groups["SalesCalls"].Columns.Select(c => c.Key));
                // The tab name is the object name, then the template name, then a suffix not
                // checked here.
                Assert.StartsWith("Ann Baker - Default - ", tabNames.Last());

                // An end date before the start date is refused with the first message.
                SetRange(rv, "06/03/2026", "06/02/2026");
                Click(rv, "submitRptOptionsBtn_Click");
                SetRange(rv, "06/01/2026", "06/02/2026");
                // Turning off day detail as well leaves no detail level, which is refused with the
                // second message.
                Ctl<CheckBox>(rv, "showDayTotal").Checked = false;
                Click(rv, "submitRptOptionsBtn_Click");
                Assert.Equal(new[] { "End Date must be greater than or equal Start Date to be a valid range.",
                    "At least one detail must be selected.\nChoose Quarter Hour, Hour, Day, and/or Week/Month detail." }, d.Texts);
                // Both refused submits left the earlier report in place, still covering only the
                // first run's single day.
                Assert.Equal(new[] { "6/2/2026" }, Data(rv).Tables["LEVEL0PerfDate"].Rows.Cast<DataRow>().Select(r => (string)r["DateHourQtrHour"]).Distinct());

                // An activity report: unticking the Alarms category leaves the system events.
                ReportView act = Open(201, "Sales", 5);
                CheckedListBox categories = Ctl<CheckedListBox>(act, "dataGroupsList");
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 20, 0);
                // The untick happens between the list's MouseDown and MouseUp handlers, both given
                // the same left click, the order a real click on an item follows.
                typeof(CriteriaView).GetMethod("dataGroupsList_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(act.CriteriaView, new object[] { categories, click });
                categories.SetItemChecked(categories.Items.IndexOf("Alarms"), false);
                typeof(CriteriaView).GetMethod("dataGroupsList_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(act.CriteriaView, new object[] { categories, click });
                // Unticking Alarms keeps this system event checked among the columns.
                Assert.Contains("Database Connection Lost", Ctl<CheckedListBox>(act, "columnsGroupList").CheckedItems.Cast<object>().Select(o => o.ToString()));
                SetRange(act, "06/01/2026", "06/02/2026");
                Click(act, "submitRptOptionsBtn_Click");
                // Exactly two detail rows come back, both for that system event.
                Assert.Equal(new[] { "SERVER_LOST_CONNECTION_TO_SWITCH", "SERVER_LOST_CONNECTION_TO_SWITCH" },
                    Data(act).Tables["LEVEL0ActivityDetail"].Rows.Cast<DataRow>().Select(r => (string)r["ActivityName"]));
                // No messages beyond the two from the refused submits.
                Assert.Empty(d.Texts.Skip(2));
            }
        }

        [Fact]
        public void SaveAsAddsATemplateThatReopensWithItsSettingsAndRefusesBadOrTakenNames()
        {
            ReportView rv = Open(100, "Team North", 1);
            using (Dialogs d = new Dialogs())
            {
                TextBox name = Ctl<TextBox>(rv, "criteriaNameText");
                // Four refused names: the default template's own name, blank text, the default
                // new-report name, and one with a hyphen.
                foreach (string bad in new[] { "Default", " ", "New Historical Report", "A-B" })
                {
                    name.Text = bad;
                    Click(rv, "saveCriteriaBtn_Click");
                }
                // Overwriting Default is refused before any question; each other name is first
                // confirmed as a new template (answered Yes) and then refused.
                Assert.Equal(new[] { "Default templates are not updatable.  If you wish to create a new template with these settings, change the name and click Save again.",
                    "Would you like to add a new Report template?\nWarning - If you answer No, this Save action will be cancelled and template name reset.", "Template name required.  Please try again.",
                    "Would you like to add a new Report template?\nWarning - If you answer No, this Save action will be cancelled and template name reset.", "Change template name from default name before saving.  Please try again.",
                    "Would you like to add a new Report template?\nWarning - If you answer No, this Save action will be cancelled and template name reset.", "Template name cannot contain hyphen (-).  Please try again." }, d.Texts);
                d.Texts.Clear();

                SetRange(rv, "06/01/2026", "06/01/2026");
                name.Text = "Team Day";
                Click(rv, "saveCriteriaBtn_Click");
                Assert.Equal("Template successfully added.", d.Texts.Last());
                // After adding, the view points at the new template's id instead of 1.
                Assert.True(rv.ReportFormatId > 7);
                Assert.StartsWith("Team North - Team Day - ", tabNames.Last());
            }

            // Opening the saved id for a different object restores its name, its start date and
            // its format id in the criteria XML.
            ReportView again = Open(101, "Ann Baker", rv.ReportFormatId);
            Assert.Equal("Team Day", again.ReportFormatDesc);
            Assert.Equal(new DateTime(2026, 6, 1), Ctl<DateTimePicker>(again, "startDate").Value.Date);
            Assert.Contains("<ReportFormatId>" + rv.ReportFormatId + "</ReportFormatId>", again.CriteriaXml);
            using (Dialogs d = new Dialogs())
            {
                // Saved for everyone: an update asks first. The same name on Save As is taken.
                Click(again, "saveCriteriaBtn_Click");
                ReportView other = Open(100, "Team North", 1);
                Ctl<TextBox>(other, "criteriaNameText").Text = "Team Day";
                Click(other, "saveCriteriaBtn_Click");
                Assert.Equal(new[] { "OK to update this shared Report template?", "Template successfully updated.",
                    "Would you like to add a new Report template?\nWarning - If you answer No, this Save action will be cancelled and template name reset.",
                    "Template already exists with the name: Team Day" }, d.Texts);
                // The refused Save As leaves this view on its original template.
                Assert.Equal(1, other.ReportFormatId);
            }
        }

        [Fact]
        public void CallTypesPickedInThePickerAreTheOnesTheNextDisplayReports()
        {
            ReportView rv = Open(1, "Switch 1", 7);
            using (Dialogs d = new Dialogs())
            {
                // Answers the call type picker by ticking only Orders and pressing OK.
                d.OnDialog = f =>
                {
                    CheckedListBox list = f.Controls.OfType<CheckedListBox>().Single();
                    for (int i = 0; i < list.Items.Count; i++)
                        list.SetItemChecked(i, (string)list.Items[i] == "Orders");
                    f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                CheckedListBox shown = Ctl<CheckedListBox>(rv, "columnsGroupList");
                // Before picking, the list shows only the clearing entry.
                Assert.Equal(new[] { "(Clear Call Types)" }, shown.CheckedItems.Cast<object>().Select(o => o.ToString()));
                Click(rv, "btnCallTypesSelect_Click");
                Assert.Equal(new[] { "Orders" }, shown.CheckedItems.Cast<object>().Select(o => o.ToString()));
                SetRange(rv, "06/01/2026", "06/02/2026");
                Click(rv, "submitRptOptionsBtn_Click");
                Assert.Empty(d.Texts);
                // The report's first table then holds rows for Orders only.
                Assert.Equal(new[] { "Orders" }, Data(rv).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["LevelName"]));
            }
        }

        /// <summary>
        /// Invokes a non-public UltraGrid method by name on the view's grid; the test uses it to
        /// play the user's column and group changes.
        /// </summary>
        static void UserDoes(ReportView rv, string gridMethod, params object[] args)
        {
            typeof(UltraGrid).GetMethod(gridMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rv.ReportGrid, args);
        }

        static string[] Keys(UltraGridGroup g)
        {
            // Visible column keys in the group's column order; hidden columns are left out, which
            // is how the picker's choice shows.
            return g.Columns.Where(c => !c.Hidden).Select(c => c.Key).ToArray();
        }

        [Fact]
        public void ColumnChoicesMovesAndWidthsGoToEveryBandLastAcrossDisplayAndAreSaved()
        {
            ReportView rv = Open(100, "Team North", 1);
            using (Dialogs d = new Dialogs())
            {
                SetRange(rv, "06/01/2026", "06/01/2026");
                Click(rv, "submitRptOptionsBtn_Click");
                // Every band is checked below, since changes must reach each band that has the
                // Calls group.
                UltraGridBand[] bands = Enumerable.Range(0, rv.ReportGrid.DisplayLayout.Bands.Count).Select(i => rv.ReportGrid.DisplayLayout.Bands[i]).ToArray();
                UltraGridGroup calls = bands[0].Groups["TotalCalls"];
                string[] shown = Keys(calls);

                // Right-click on the group header: the picker hides the second column.
                Point at = Enumerable.Range(0, 400).SelectMany(x => Enumerable.Range(0, 60).Select(y => new Point(3 * x, y)))
                    .First(p => { UIElement e = rv.ReportGrid.DisplayLayout.UIElement.ElementFromPoint(p); return e != null && e.GetContext(typeof(GroupHeader)) == calls.Header; });
                d.OnDialog = f =>
                {
                    CheckedListBox list = f.Controls.OfType<CheckedListBox>().Single();
                    // Unticks the second ticked column, which hides shown[1].
                    list.SetItemChecked(list.CheckedIndices[1], false);
                    f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                // A right mouse down on that header opens the column picker, which OnDialog
                // answers.
                typeof(ReportView).GetMethod("theReportGrid_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(rv, new object[] { rv.ReportGrid, new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0) });
                // The user widens the first column and moves the third one in front of it.
                UserDoes(rv, "UserSizedColumn", calls.Columns[shown[0]], 123);
                UserDoes(rv, "UserMovedColumn", calls.Columns[shown[2]], calls.Columns[shown[0]], false);
                // With shown as a, b, c, d: b is hidden and c is moved before a, giving c, a, d.
                string[] expected = new[] { shown[2], shown[0] }.Concat(shown.Skip(3)).ToArray();
                // ... and drags the Time group in front of the Calls group.
                UserDoes(rv, "UserMovedGroup", bands[0].Groups["TotalTime"], calls, false);
                // Every band holding TotalCalls must show the same order, width and group order,
                // not only the band the user touched.
                foreach (UltraGridBand b in bands.Where(b => b.Groups.Cast<UltraGridGroup>().Any(g => g.Key == "TotalCalls")))
                {
                    Assert.Equal(expected, Keys(b.Groups["TotalCalls"]));
                    Assert.Equal(123, b.Columns[shown[0]].Width);
                    Assert.True(b.Groups["TotalTime"].Header.VisiblePosition < b.Groups["TotalCalls"].Header.VisiblePosition);
                }

                Click(rv, "submitRptOptionsBtn_Click");
                // Redisplaying the report keeps these choices.
                Assert.Equal(expected, Keys(rv.ReportGrid.DisplayLayout.Bands[0].Groups["TotalCalls"]));
                Ctl<TextBox>(rv, "criteriaNameText").Text = "Team Columns";
                Click(rv, "saveCriteriaBtn_Click");
                Assert.Equal("Template successfully added.", d.Texts.Last());

                ReportView again = Open(100, "Team North", rv.ReportFormatId);
                UltraGridLayout reopened = again.ReportGrid.DisplayLayout;
                // The reopened template restores the order and width in every band with the Calls
                // group.
                for (int i = 0; i < reopened.Bands.Count; i++)
                {
                    if (!reopened.Bands[i].Groups.Cast<UltraGridGroup>().Any(g => g.Key == "TotalCalls"))
                        continue;
                    Assert.Equal(expected, Keys(reopened.Bands[i].Groups["TotalCalls"]));
                    Assert.Equal(123, reopened.Bands[i].Columns[shown[0]].Width);
                }
            }
        }

        static IEnumerable<UltraGridRow> AllRows(IEnumerable<UltraGridRow> rows)
        {
            // Depth first: each row, then the rows of its child bands in order; a row without
            // child bands contributes only itself.
            return rows.SelectMany(r => new[] { r }.Concat(r.ChildBands == null ? new UltraGridRow[0] : r.ChildBands.SelectMany(c => AllRows(c.Rows))));
        }

        [Fact]
        public void DurationColumnsSortByTime()
        {
            // A life-of-call report, whose columns the user sorts by a header click.
            ReportView rv = Open(102, "Carl Dunn", 3);
            SetRange(rv, "06/01/2026", "06/02/2026");
            Click(rv, "submitRptOptionsBtn_Click");
            // Two durations are overwritten so that text order and time order disagree: as strings
            // 9:59:59 sorts after 10:00:00, as times before it.
            DataTable detail = ((DataSet)rv.ReportGrid.DataSource).Tables[0];
            detail.Rows[0]["Duration"] = "10:00:00";
            detail.Rows[1]["Duration"] = "9:59:59";
            UltraGridCell[] cells = AllRows(rv.ReportGrid.Rows).SelectMany(r => r.Cells).Where(c => c.Column.Key == "Duration").ToArray();
            // Each value must now appear in exactly one grid cell, at any band depth.
            UltraGridCell ten = cells.Single(c => c.Text == "10:00:00"), nine = cells.Single(c => c.Text == "9:59:59");
            IComparer byTime = ten.Column.SortComparer;
            Assert.IsType<DurationStrComparer>(byTime);
            // The comparer takes grid cells and puts ten hours after nine hours fifty-nine, the
            // reverse of text order, and finds a cell equal to itself.
            Assert.True(byTime.Compare(ten, nine) > 0 && byTime.Compare(nine, ten) < 0 && byTime.Compare(ten, ten) == 0);
        }
    }
}
