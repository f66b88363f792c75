/*
 * Builds the About dialog entirely in code, with a fixed-size, non-resizable layout. The version
 * label is filled once, at construction, from a new AppSettings instance. The single OK button
 * closes the dialog whether the user presses Enter or Esc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Peltaro.OnTraqReportViewer.Common;

namespace Peltaro.OnTraQReportViewer
{
    /// <summary>
    /// Help > About: the program's name and the version read from the VersionNo app setting.
    /// </summary>
    public class About : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        public About()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();

            this.lblName.Text = "OnTraQ Report Viewer";
            this.lblName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblName.Location = new Point(16, 16);
            this.lblName.Size = new Size(280, 24);

            // The setting is read only when the form is built. A dialog already open keeps the
            // version text it started with.
            AppSettings my_app = new AppSettings();
            this.lblVersion.Text = "Version " + my_app.VersionNumber;
            this.lblVersion.Location = new Point(16, 48);
            this.lblVersion.Size = new Size(280, 20);

            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            // A default Windows Forms button is 75 pixels wide, so 221 + 75 = 296 leaves a
            // 16-pixel right margin. That matches the labels' 16-pixel left margin in the 312-wide
            // client area.
            this.btnOK.Location = new Point(221, 80);

            this.AcceptButton = this.btnOK;
            // Both keys close the dialog through btnOK, so ShowDialog always returns
            // DialogResult.OK.
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(312, 116);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About OnTraQ Report Viewer";
        }
    }
}
