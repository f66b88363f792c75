/*
 * Shows fixed usage text in a read-only, scrollable text box inside a resizable dialog. The text
 * box is anchored on all four sides, so it grows and shrinks with the window. The OK button stays
 * pinned to the bottom-right corner. Enter and Esc both close the dialog through that button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Peltaro.OnTraQReportViewer
{
    /// <summary>
    /// Help > OnTraQ Report Viewer Help: a short text on how the viewer is started and used.
    /// </summary>
    public class Help : Form
    {
        private TextBox txtHelp;
        private Button btnOK;

        public Help()
        {
            this.txtHelp = new TextBox();
            this.btnOK = new Button();

            this.txtHelp.Multiline = true;
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.Location = new Point(8, 8);
            this.txtHelp.Size = new Size(544, 330);
            // With all four anchors set, the 8-pixel margins and the gap above the button stay the
            // same when the user resizes the window.
            this.txtHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Lines are joined with Environment.NewLine because a multiline TextBox breaks lines
            // only on a carriage return and line feed. A bare "\n" would run the lines together.
            // The leading spaces set the indentation, since the text box has no other formatting.
            this.txtHelp.Text =
                "Starting the viewer" + Environment.NewLine +
                "  OnTraqReportViewer.exe" + Environment.NewLine +
                "      opens an empty viewer window; use File > Open to open a saved report (.otr)." + Environment.NewLine +
                "  OnTraqReportViewer.exe <file.otr>" + Environment.NewLine +
                "      opens the reports saved in that file." + Environment.NewLine +
                "  OnTraqReportViewer.exe ids%names%formatIds%userId%url" + Environment.NewLine +
                "      runs one report from the reporting service at url (of ';' lists, the first)." + Environment.NewLine +
                "  ...%url%F%file  or  ...%url%P%printer  (optionally followed by %V%ids)" + Environment.NewLine +
                "      runs unattended: exports to the file (F) or prints to the printer (P);" + Environment.NewLine +
                "      several reports are given as ';' lists, e.g. 4;7%Agents;Groups%12;13%1%url%F%r.otr;" + Environment.NewLine +
                "      V gives the column group ids to show." + Environment.NewLine +
                Environment.NewLine +
                "Menus" + Environment.NewLine +
                "  File: Open a saved report, Print the active report or chart, Exit." + Environment.NewLine +
                "  View: Small, Medium or Large Font for the report grids." + Environment.NewLine +
                "  Actions: Export the open reports and charts (.otr, Excel, PDF, XPS)." + Environment.NewLine +
                "  Help: this text and About." + Environment.NewLine +
                "  The Print and Export buttons on the toolbar do the same as the menu items." + Environment.NewLine +
                Environment.NewLine +
                "In a report" + Environment.NewLine +
                "  Options (below the grid) changes the report's criteria and runs it again." + Environment.NewLine +
                "  Right-click a group header to choose the columns shown in that group;" + Environment.NewLine +
                "  right-click a row for charts, and in a performance report run from the" + Environment.NewLine +
                "  reporting service, for its life of call.";
            // Puts an empty selection at the start of the text, so the help opens at the top
            // without a highlighted block.
            this.txtHelp.Select(0, 0);

            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            // The numbers keep the layout's margins. 477 + 75 (the default button width) = 552,
            // which leaves 8 pixels on the right of the 560-wide client area. The text box ends at
            // 8 + 330 = 338, leaving an 8-pixel gap above the button's top at 346.
            this.btnOK.Location = new Point(477, 346);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(560, 378);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.btnOK);
            // Only minimizing is turned off. FormBorderStyle keeps its sizable default and the
            // maximize box stays available, which is what the anchors above rely on.
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "OnTraQ Report Viewer Help";
        }
    }
}
