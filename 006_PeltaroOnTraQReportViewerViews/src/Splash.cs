using System;
using System.Drawing;
using System.Windows.Forms;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// Small borderless window shown while reports load; callers set LabelText after Show and
    /// call Refresh so the text paints before the work starts.
    /// </summary>
    public class Splash : Form
    {
        private Label lblText;

        public Splash()
        {
            this.lblText = new Label();
            this.lblText.Dock = DockStyle.Fill;
            this.lblText.TextAlign = ContentAlignment.MiddleCenter;
            this.lblText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);

            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 80);
            this.Controls.Add(this.lblText);
        }

        public string LabelText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }
    }
}
