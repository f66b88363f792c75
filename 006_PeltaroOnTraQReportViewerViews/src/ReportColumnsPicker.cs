/*
 * Shows a check box for each column of one grid group and on OK hides or shows those columns. The
 * constructor finds the group on band 0 only. It keeps a data group column when it is valid for
 * this column group and ACD system and its key (prefix plus name) is a column of that group. Each
 * row is checked when the column is visible. column_keys holds the keys in row order, so a key's
 * index is its row. OK looks up the group with the same key on every band, so all bands take the
 * same state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Peltaro.OnTraqReportViewer.Common;
using DrameTix;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// Lists the columns of one column group (grid group key = column group name plus data group
    /// suffix) with a check box each, checked when the column shows. OK hides or shows the
    /// columns in that group on every band of the grid passed in.
    /// </summary>
    public class ReportColumnsPicker : Form
    {
        private string group_header_key;
        private UltraGrid grid;
        private TraceMessageLog m_oMessageLog;
        private List<string> column_keys = new List<string>();

        private CheckedListBox columnsList;
        private Button btnOK;
        private Button btnCancel;

        public ReportColumnsPicker(string columnGroupName, int columnGroupId, string groupHeaderKey, string columnGroupPrefix,
            BaseReportLayout.DataGroupItem dataGroupItem, UltraGrid grid, TraceMessageLog log)
        {
            this.group_header_key = groupHeaderKey;
            this.grid = grid;
            this.m_oMessageLog = log;

            InitializeComponent();
            this.Text = columnGroupName + " " + dataGroupItem.Name + " Columns";

            UltraGridGroup group = FindGroup(grid.DisplayLayout.Bands[0]);
            // With no group on band 0 or no column list, the dialog opens empty. column_keys stays
            // empty and OK changes nothing.
            if (group == null || dataGroupItem.DataGroupColItemList == null)
                return;

            foreach (BaseReportLayout.DataGroupItem.DataGroupColumn dgc in dataGroupItem.DataGroupColItemList)
            {
                if (!dgc.IsValidForColumnGroup(columnGroupId) || !dgc.IsValidForAcdSystem)
                    continue;

                string col_key = columnGroupPrefix + dgc.Name;
                // A data group column with no grid column of that key gets no row. The break keeps
                // the row and the key added once per data group column.
                foreach (UltraGridColumn ugc in group.Columns)
                {
                    if (ugc.Key == col_key)
                    {
                        column_keys.Add(col_key);
                        // The starting state comes from band 0 alone. On OK, other bands get this
                        // state even if theirs differed.
                        columnsList.Items.Add(dgc.ItemCaption, !ugc.Hidden);
                        break;
                    }
                }
            }
        }

        private UltraGridGroup FindGroup(UltraGridBand band)
        {
            foreach (UltraGridGroup g in band.Groups)
            {
                // Keys are compared exactly and the first matching group wins.
                if (g.Key == group_header_key)
                    return g;
            }
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (UltraGridBand band in grid.DisplayLayout.Bands)
                {
                    UltraGridGroup group = FindGroup(band);
                    if (group == null)
                        continue;
                    foreach (UltraGridColumn ugc in group.Columns)
                    {
                        // Because rows and keys were added together, the position of the key is
                        // the row to read. For example, the key at index 2 takes the state of the
                        // third row.
                        int i = column_keys.IndexOf(ugc.Key);
                        if (i >= 0)
                            ugc.Hidden = !columnsList.GetItemChecked(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // As with any click on OK, the dialog still closes with OK, so some bands may have
                // changed before the error.
                m_oMessageLog.Log("ReportColumnsPicker.btnOK_Click", ex);
            }
        }

        private void InitializeComponent()
        {
            this.columnsList = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.columnsList.CheckOnClick = true;
            this.columnsList.Location = new Point(8, 8);
            this.columnsList.Size = new Size(264, 244);
            this.columnsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(116, 260);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 260);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(280, 292);
            this.Controls.Add(this.columnsList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
