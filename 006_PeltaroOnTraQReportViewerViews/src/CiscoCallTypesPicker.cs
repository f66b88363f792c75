/*
 * Shows a check box for each call type in the criteria whose ID is above zero, and on OK copies
 * each box's state back onto the item it came from. The constructor adds rows and shown_items
 * entries together and in the same order, so row i of the list always belongs to shown_items[i].
 * btnOK_Click depends on that pairing to write back by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Peltaro.OnTraQReportInterface;
using DrameTix;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// Lists the call types of the criteria (positive IDs only; the Clear and All rows are the
    /// criteria view's own) with a check box each. OK writes the check states back into
    /// criteria.CiscoCallTypeList, which the caller then reloads.
    /// </summary>
    public class CiscoCallTypesPicker : Form
    {
        private Criteria m_criteria_object;
        private TraceMessageLog m_oMessageLog;
        private List<Criteria.CiscoCallTypeItem> shown_items = new List<Criteria.CiscoCallTypeItem>();

        private CheckedListBox callTypesList;
        private Button btnOK;
        private Button btnCancel;

        public CiscoCallTypesPicker(Criteria criteria, TraceMessageLog log)
        {
            m_criteria_object = criteria;
            m_oMessageLog = log;

            InitializeComponent();

            if (m_criteria_object.CiscoCallTypeList == null)
                return;

            foreach (Criteria.CiscoCallTypeItem item in m_criteria_object.CiscoCallTypeList)
            {
                if (item.ID > 0)
                {
                    // Skipped items leave no row, so an index into CiscoCallTypeList would not
                    // match the list rows. That is why the shown items get their own list.
                    shown_items.Add(item);
                    callTypesList.Items.Add(item.Name, item.Checked);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < shown_items.Count; i++)
                {
                    // This changes the item held in CiscoCallTypeList itself. It compiles only
                    // because CiscoCallTypeItem is a class; a struct read through the List indexer
                    // could not be assigned this way.
                    shown_items[i].Checked = callTypesList.GetItemChecked(i);
                }
            }
            catch (Exception ex)
            {
                // The OK button's DialogResult still closes the form with OK, so after a logged
                // error the caller reloads with whatever states were written before the failure.
                m_oMessageLog.Log("CiscoCallTypesPicker.btnOK_Click", ex);
            }
        }

        private void InitializeComponent()
        {
            this.callTypesList = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.callTypesList.CheckOnClick = true;
            this.callTypesList.Location = new Point(8, 8);
            this.callTypesList.Size = new Size(264, 244);
            this.callTypesList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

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
            this.Controls.Add(this.callTypesList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Call Types";
            this.ResumeLayout(false);
        }
    }
}
