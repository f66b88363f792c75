/*
 * Shows a modal dialog that edits the formatting of one chart axis, either the Y axis (title,
 * scale, number format, label font) or the X axis (label font and time/date format). The
 * constructor copies every incoming setting into protected fields, then shows, hides and moves
 * group boxes and fills the controls for the chosen axis. OK runs FormatSelectionsValid and, if it
 * passes, ReturnResults copies control values back into the fields for that axis only, sets
 * FormatDialogResult to OK and closes. Callers read the read-only properties after the dialog
 * closes; settings for the other axis come back exactly as passed in. The CheckedChanged handlers
 * keep the min/max boxes and the time/date radio buttons enabled only while their check box allows
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DrameTix;

namespace Peltaro.OnTraqReportViewer.Views
{
    public partial class FormatAxis : Form
    {
        /// <summary>
        /// Used only by GenerateMessage to record exceptions caught in the OK handler.
        /// </summary>
        private TraceMessageLog m_oMessageLog = new TraceMessageLog("OnTraQReportViewerLog");

        #region Enumerations

        /// <summary>
        /// Every layout and read-back branch in this class is keyed on this value: YAxis shows the
        /// title, scale and number groups, and XAxis shows the label format group instead.
        /// </summary>
        public enum XorYAxisFormattedTypes
        {
            YAxis = 0,
            XAxis = 1
        }

        /// <summary>
        /// The numeric values match the item order of cboChartTitleFontSize (Auto, 6, 8, 9, 10,
        /// 12), because the constructor and ReturnResults cast straight between this enum and
        /// SelectedIndex; reordering either breaks the mapping.
        /// </summary>
        public enum ChartTitleFontSizes
        {
            Auto = 0,
            Six = 1,
            Eight = 2,
            Nine = 3,
            Ten = 4,
            Twelve = 5
        }

        /// <summary>
        /// Only one value is stored, so Percent and the three seconds conversions (the /3600, /1800
        /// and /900 radio buttons) are mutually exclusive; validation rejects Percent combined with
        /// any conversion.
        /// </summary>
        public enum YLabelTypes
        {
            NumberType = 0,
            PercentType = 1,
            HourType = 2,
            HalfHourType = 3,
            QtrHourType = 4
        }

        /// <summary>
        /// Same index mapping as ChartTitleFontSizes, against cboLabelFontSize, which serves
        /// whichever axis is being edited.
        /// </summary>
        public enum LabelFontSizes
        {
            Auto = 0,
            Six = 1,
            Eight = 2,
            Nine = 3,
            Ten = 4,
            Twelve = 5
        }

        #endregion Enumerations

        #region Properties

        /// <summary>
        /// Stays Cancel unless ReturnResults finishes; the form's own DialogResult is never set to
        /// OK here, so callers must read this property to know whether the changes were accepted.
        /// </summary>
        protected System.Windows.Forms.DialogResult m_FormatDialogResult = System.Windows.Forms.DialogResult.Cancel;
        public System.Windows.Forms.DialogResult FormatDialogResult
        {
            get { return m_FormatDialogResult; }
        }

        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        protected FormatAxis.XorYAxisFormattedTypes m_XorYAxisFormatted;

        /// <summary>
        /// Each property below returns the constructor argument until OK succeeds; ReturnResults
        /// then overwrites only the fields that belong to the axis being edited.
        /// </summary>
        protected string m_chart_title;
        public string ChartTitle
        {
            get { return m_chart_title; }
        }

        protected FormatAxis.ChartTitleFontSizes m_chart_title_font_size;
        public FormatAxis.ChartTitleFontSizes ChartTitleFontSize
        {
            get { return m_chart_title_font_size; }
        }

        protected bool m_blnBoldChartTitle;
        public bool ChartTitleBold
        {
            get { return m_blnBoldChartTitle; }
        }

        protected FormatAxis.YLabelTypes m_y_label_type;
        public FormatAxis.YLabelTypes YLabelType
        {
            get { return m_y_label_type; }
        }

        protected FormatAxis.LabelFontSizes m_y_label_font_size;
        public FormatAxis.LabelFontSizes YLabelFontSize
        {
            get { return m_y_label_font_size; }
        }

        protected FormatAxis.LabelFontSizes m_x_label_font_size;
        public FormatAxis.LabelFontSizes XLabelFontSize
        {
            get { return m_x_label_font_size; }
        }

        protected bool m_blnBoldYLabel;
        public bool YLabelBold
        {
            get { return m_blnBoldYLabel; }
        }

        protected bool m_blnBoldXLabel;
        public bool XLabelBold
        {
            get { return m_blnBoldXLabel; }
        }

        /// <summary>
        /// When auto scale is on, ReturnResults leaves the min and max fields at their previous
        /// values rather than clearing them.
        /// </summary>
        protected bool m_blnYAutoScale;
        public bool YLabelAutoScale
        {
            get { return m_blnYAutoScale; }
        }

        protected double m_y_label_min_scale;
        public double YLabelMinScale
        {
            get { return m_y_label_min_scale; }
        }

        protected double m_y_label_max_scale;
        public double YLabelMaxScale
        {
            get { return m_y_label_max_scale; }
        }

        /// <summary>
        /// The designer limits nupYAxisDecimals to a maximum of 1, so the value read back is 0 or
        /// 1.
        /// </summary>
        protected int m_y_label_decimals;
        public int YLabelDecimals
        {
            get { return m_y_label_decimals; }
        }

        protected bool m_blnXLabelFormatTime;
        public bool XLabelFormatTime
        {
            get { return m_blnXLabelFormatTime; }
        }

        /// <summary>
        /// Forced to false by ReturnResults whenever time formatting is turned off.
        /// </summary>
        protected bool m_blnXFormat12HrTime;
        public bool XFormat12HrTime
        {
            get { return m_blnXFormat12HrTime; }
        }

        protected bool m_blnXLabelFormatDate;
        public bool XLabelFormatDate
        {
            get { return m_blnXLabelFormatDate; }
        }

        /// <summary>
        /// Forced to false by ReturnResults whenever date formatting is turned off.
        /// </summary>
        protected bool m_blnXFormatMoDayDate;
        public bool XFormatMoDayDate
        {
            get { return m_blnXFormatMoDayDate; }
        }
        #endregion Properties

        #region Constructor

        public FormatAxis(System.Drawing.Icon dialog_icon, string dialog_text, FormatAxis.XorYAxisFormattedTypes axis_type,
                        string ChartTitle, FormatAxis.ChartTitleFontSizes ChartTitleFontSize, bool ChartTitleBold,
                        FormatAxis.YLabelTypes YLabelType, FormatAxis.LabelFontSizes YLabelFontSize, FormatAxis.LabelFontSizes XLabelFontSize,
                        bool YLabelBold, bool XLabelBold, bool YLabelAutoScale, double YLabelScaleMin, double YLabelScaleMax, int YLabelDecimals,
                        bool XLabelFormatTime, bool XFormat12HrTime, bool XLabelFormatDate, bool XFormatMoDayDate)
        {
            // Must run first, because every control touched below is created here.
            InitializeComponent();

            this.Text = dialog_text;
            this.Icon = dialog_icon;

            m_XorYAxisFormatted = axis_type;

            m_chart_title = ChartTitle;
            m_chart_title_font_size = ChartTitleFontSize;
            m_blnBoldChartTitle = ChartTitleBold;
            m_y_label_type = YLabelType;
            m_x_label_font_size = XLabelFontSize;
            m_y_label_font_size = YLabelFontSize;
            m_blnBoldYLabel = YLabelBold;
            m_blnBoldXLabel = XLabelBold;
            m_blnYAutoScale = YLabelAutoScale;
            m_y_label_min_scale = YLabelScaleMin;
            m_y_label_max_scale = YLabelScaleMax;
            m_y_label_decimals = YLabelDecimals;
            m_blnXLabelFormatTime = XLabelFormatTime;
            m_blnXFormat12HrTime = XFormat12HrTime;
            m_blnXLabelFormatDate = XLabelFormatDate;
            m_blnXFormatMoDayDate = XFormatMoDayDate;

            // X axis layout: the title, scale and number groups are hidden, the labels group moves
            // to the top, and the client height shrinks from the designer's 532 to 308 so no empty
            // space is left.
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.XAxis)
            {
                //hide the title
                this.gpbTitle.Visible = false;
                //hide the scale information
                this.gpbScale.Visible = false;
                //hide the Y number format
                this.gpbLabelNumber.Visible = false;
                //move the labels groupbox up
                this.gpbLabels.Location = new Point(12, 12);
                //move the ok and cancel buttons up
                this.btnOK.Location = new Point(262, 261);
                this.btnCancel.Location = new Point(346, 261);
                //change the size of the dialog box
                this.ClientSize = new Size(434, 308);
            }

            //show the title settings
            if (this.m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                //set title text
                this.txtTitle.Text = m_chart_title;
                //set title font size
                this.cboChartTitleFontSize.SelectedIndex = (int)m_chart_title_font_size;
                //set title font bold
                this.ckbTitleBold.Checked = m_blnBoldChartTitle;
            }

            //set font sizes to values passed in
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.XAxis)
            {
                // The same size combo and bold check box serve both axes; only the source fields
                // differ.
                this.cboLabelFontSize.SelectedIndex = (int)m_x_label_font_size;
                this.ckbLabelBold.Checked = m_blnBoldXLabel;
            }
            else
            {
                if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
                {
                    this.cboLabelFontSize.SelectedIndex = (int)m_y_label_font_size;
                    this.ckbLabelBold.Checked = m_blnBoldYLabel;
                }
            }

            //show the scale settings
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                // The designer leaves Auto checked, so setting Checked to true raises no
                // CheckedChanged event; the text boxes are therefore disabled here explicitly.
                // Both boxes are filled even under auto scale, so unchecking Auto shows the
                // previous bounds.
                if (this.m_blnYAutoScale)
                {
                    this.ckbAutoScale.Checked = true;
                    this.txtMinScale.Text = YLabelScaleMin.ToString();
                    this.txtMaxScale.Text = YLabelScaleMax.ToString();
                    this.txtMinScale.Enabled = false;
                    this.txtMaxScale.Enabled = false;
                }
                else
                {
                    // Changing from the designer's checked state raises
                    // ckbAutoScale_CheckedChanged, which re-enables both boxes.
                    this.ckbAutoScale.Checked = false;
                    this.txtMinScale.Text = YLabelScaleMin.ToString();
                    this.txtMaxScale.Text = YLabelScaleMax.ToString();
                }
            }

            //show the Y number format options
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                // Percent is a separate check box, so a stored PercentType also falls through the
                // chain below to No Conversion: PercentType checks ckbYLabelPercent, matches none
                // of Hour, HalfHour or QtrHour, and so selects rdoYLabelNoConversion.
                this.gpbLabelNumber.Visible = true;
                if (this.m_y_label_type == FormatAxis.YLabelTypes.PercentType)
                {
                    ckbYLabelPercent.Checked = true;
                }
                else
                {
                    ckbYLabelPercent.Checked = false;
                }

                this.nupYAxisDecimals.Value = m_y_label_decimals;

                if (m_y_label_type == FormatAxis.YLabelTypes.HourType)
                {
                    rdoYLabelHourConv.Checked = true;
                }
                else
                {
                    if (m_y_label_type == FormatAxis.YLabelTypes.HalfHourType)
                    {
                        rdoYLabelHalfHrConv.Checked = true;
                    }
                    else
                    {
                        if (m_y_label_type == FormatAxis.YLabelTypes.QtrHourType)
                        {
                            rdoYLabelQtrHrConv.Checked = true;
                        }
                        else
                        {
                            rdoYLabelNoConversion.Checked = true;
                        }
                    }
                }
                // The time/date format group applies only to the X axis.
                this.gpbXLabelFormat.Visible = false;
            }
            else
            {
                if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.XAxis)
                {
                    this.gpbXLabelFormat.Visible = true;
                    this.gpbLabelNumber.Visible = false;
                }
            }

            // The designer leaves both format check boxes checked, so setting them to true raises
            // no event; the radio Enabled states are therefore set directly in both branches
            // rather than left to the handlers.
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.XAxis)
            {
                if (m_blnXLabelFormatTime)
                {
                    this.ckbLabelTimeFormat.Checked = true;
                    rdoTime12hrLabelFormat.Enabled = true;
                    rdoTime24hrLabelFormat.Enabled = true;
                }
                else
                {
                    this.ckbLabelTimeFormat.Checked = false;
                    rdoTime12hrLabelFormat.Enabled = false;
                    rdoTime24hrLabelFormat.Enabled = false;
                }
                // The radio choice is restored even when time formatting is off. Because
                // ReturnResults stores false for 12 hour in that case, reopening after turning
                // time off shows 24 Hr selected.
                if (m_blnXFormat12HrTime)
                {
                    this.rdoTime12hrLabelFormat.Checked = true;
                    rdoTime24hrLabelFormat.Checked = false;
                }
                else
                {
                    rdoTime12hrLabelFormat.Checked = false;
                    rdoTime24hrLabelFormat.Checked = true;
                }
                if (m_blnXLabelFormatDate)
                {
                    this.ckbLabelDateFormat.Checked = true;
                    rdoDateMoDayLabelFormat.Enabled = true;
                    rdoDateMoDayYrLabelFormat.Enabled = true;
                }
                else
                {
                    this.ckbLabelDateFormat.Checked = false;
                    rdoDateMoDayLabelFormat.Enabled = false;
                    rdoDateMoDayYrLabelFormat.Enabled = false;
                }
                // As with time, the radio is set regardless of the check box; a stored false
                // selects Month-Day-Year.
                if (m_blnXFormatMoDayDate)
                {
                    rdoDateMoDayLabelFormat.Checked = true;
                    rdoDateMoDayYrLabelFormat.Checked = false;
                }
                else
                {
                    rdoDateMoDayLabelFormat.Checked = false;
                    rdoDateMoDayYrLabelFormat.Checked = true;
                }
            }
        }

        #endregion Constructor

        #region Event and Event Handling Methods

        /// <summary>
        /// btnOK has no DialogResult in the designer, so a failed validation leaves the dialog open
        /// with the message shown; only ReturnResults closes it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string err_msg = String.Empty;
                if (this.FormatSelectionsValid(ref err_msg))
                {
                    ReturnResults();
                }
                else
                {
                    MessageBox.Show(err_msg, "Format Axis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception oExp)
            {
                // Any exception from validation or ReturnResults is logged and shown, and the
                // dialog stays open with FormatDialogResult unchanged.
                this.GenerateMessage("btnOK_Click", oExp);
            }
        }

        /// <summary>
        /// Returns true when the selections can be saved; otherwise err_msg holds one message.
        /// Checks run in order and later failures overwrite err_msg, so only the last message is
        /// shown. Example: min "abc" and max "" restore both boxes, and err_msg and focus end on
        /// the maximum.
        /// </summary>
        public bool FormatSelectionsValid(ref string err_msg)
        {
            bool retval = true;
            Decimal min_decimal = new decimal();
            Decimal max_decimal = new decimal();
            // Min/max are checked only for the Y axis with Auto unchecked; the X axis skips
            // straight to the percent check.
            if (this.m_XorYAxisFormatted == XorYAxisFormattedTypes.YAxis && !ckbAutoScale.Checked)
            {
                if (txtMinScale.Text.Trim() == "")
                {
                    err_msg = "Minimum value is required if Use Min/Max is selected.";
                    // Each failure puts the last accepted value back into the box, so the user
                    // sees a valid number after dismissing the warning.
                    txtMinScale.Text = this.m_y_label_min_scale.ToString();
                    txtMinScale.Focus();
                    retval = false;
                }
                else
                {
                    if (!Decimal.TryParse(txtMinScale.Text.ToString(), out min_decimal))
                    {
                        err_msg = "Minimum value must be numeric if Use Min/Max is selected.";
                        txtMinScale.Text = this.m_y_label_min_scale.ToString();
                        txtMinScale.Focus();
                        retval = false;
                    }
                    else if (min_decimal < 0)
                    {
                        err_msg = "Minimum value must be zero or greater if Use Min/Max is selected.";
                        txtMinScale.Text = this.m_y_label_min_scale.ToString();
                        txtMinScale.Focus();
                        retval = false;
                    }
                }
                if (txtMaxScale.Text.Trim() == "")
                {
                    err_msg = "Maximum value is required if Use Min/Max is selected.";
                    txtMaxScale.Text = this.m_y_label_max_scale.ToString();
                    txtMaxScale.Focus();
                    retval = false;
                }
                else
                {
                    // Unlike the minimum, the maximum has no sign check; the ordering test below
                    // still keeps it at least zero, since the minimum is already at least zero.
                    if (!Decimal.TryParse(txtMaxScale.Text.ToString(), out max_decimal))
                    {
                        err_msg = "Maximum value must be numeric if Use Min/Max is selected.";
                        txtMaxScale.Text = this.m_y_label_max_scale.ToString();
                        txtMaxScale.Focus();
                        retval = false;
                    }
                }
                // min_decimal and max_decimal hold parsed values only when both checks passed,
                // which is why ordering is tested only then. Example: min 5 and max 3 fail and
                // restore the minimum; equal values pass.
                if (retval) //Both the above are OK
                {
                    if (min_decimal > max_decimal)
                    {
                        err_msg = "Minimum value must not be greater than Maximum if Use Min/Max is selected.";
                        txtMinScale.Text = this.m_y_label_min_scale.ToString();
                        txtMinScale.Focus();
                        retval = false;
                    }
                }
            }

            // On the X axis these controls are hidden and keep their designer defaults (Percent
            // unchecked), so this check passes there.
            if (retval && this.ckbYLabelPercent.Checked && !this.rdoYLabelNoConversion.Checked)
            {
                err_msg = "If converting time data from seconds, percent cannot be selected.";
                ckbYLabelPercent.Focus();
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Runs only after validation passes. It copies control state into the fields for the
        /// current axis and then closes, so the fields are final before the caller reads the
        /// properties.
        /// </summary>
        private void ReturnResults()
        {
            //user wants changes to be saved, save to the public variables
            //Chart Title
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                m_chart_title = this.txtTitle.Text;
                m_chart_title_font_size = (FormatAxis.ChartTitleFontSizes)this.cboChartTitleFontSize.SelectedIndex;
                m_blnBoldChartTitle = this.ckbTitleBold.Checked;
            }

            //Y Axis Number Options
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                // Percent is tested before the conversion radios. Validation already rejects
                // Percent with a conversion, so in practice Percent is stored only alongside No
                // Conversion.
                if (this.ckbYLabelPercent.Checked)
                {
                    m_y_label_type = FormatAxis.YLabelTypes.PercentType;
                }
                else
                {
                    if (this.rdoYLabelHourConv.Checked)
                    {
                        m_y_label_type = FormatAxis.YLabelTypes.HourType;
                    }
                    else
                    {
                        if (this.rdoYLabelHalfHrConv.Checked)
                        {
                            m_y_label_type = FormatAxis.YLabelTypes.HalfHourType;
                        }
                        else
                        {
                            if (this.rdoYLabelQtrHrConv.Checked)
                            {
                                m_y_label_type = FormatAxis.YLabelTypes.QtrHourType;
                            }
                            else
                            {
                                m_y_label_type = FormatAxis.YLabelTypes.NumberType;
                            }
                        }
                    }
                }
            }

            //Label Fonts
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.XAxis)
            {
                m_x_label_font_size = (FormatAxis.LabelFontSizes)this.cboLabelFontSize.SelectedIndex;
                m_blnBoldXLabel = this.ckbLabelBold.Checked;
            }
            else
            {
                if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
                {
                    m_y_label_font_size = (FormatAxis.LabelFontSizes)this.cboLabelFontSize.SelectedIndex;
                    m_blnBoldYLabel = this.ckbLabelBold.Checked;
                }
            }

            //Scale Options
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                if (this.ckbAutoScale.Checked)
                {
                    m_blnYAutoScale = true;
                }
                else
                {
                    m_blnYAutoScale = false;
                    // The text passed Decimal.TryParse in validation, and both parses use the
                    // current culture, so this conversion accepts the same input.
                    m_y_label_min_scale = Convert.ToDouble(this.txtMinScale.Text);
                    m_y_label_max_scale = Convert.ToDouble(this.txtMaxScale.Text);
                }
            }

            //label format options
            if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.YAxis)
            {
                // Decimals are saved for the Y axis only; the X branch below saves only time and
                // date flags.
                m_y_label_decimals = (int)this.nupYAxisDecimals.Value;
            }
            else if (m_XorYAxisFormatted == FormatAxis.XorYAxisFormattedTypes.XAxis)
            {
                if (ckbLabelTimeFormat.Checked)
                {
                    m_blnXLabelFormatTime = true;
                    m_blnXFormat12HrTime = rdoTime12hrLabelFormat.Checked;
                }
                else
                {
                    m_blnXLabelFormatTime = false;
                    m_blnXFormat12HrTime = false;
                }
                if (ckbLabelDateFormat.Checked)
                {
                    m_blnXLabelFormatDate = true;
                    m_blnXFormatMoDayDate = rdoDateMoDayLabelFormat.Checked;
                }
                else
                {
                    m_blnXLabelFormatDate = false;
                    m_blnXFormatMoDayDate = false;
                }
            }

            // Set before Close so the value is in place when the caller reads it after the dialog
            // returns.
            m_FormatDialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// Manual bounds can be typed only while Auto is unchecked; the constructor relies on this
        /// when it clears Auto.
        /// </summary>
        private void ckbAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbAutoScale.Checked)
            {
                this.txtMinScale.Enabled = false;
                this.txtMaxScale.Enabled = false;
            }
            else
            {
                this.txtMinScale.Enabled = true;
                this.txtMaxScale.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the 12/24 hour choice editable only while time formatting is on; the radio
        /// selection itself is kept.
        /// </summary>
        private void ckbLabelTimeFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbLabelTimeFormat.Checked)
            {
                rdoTime12hrLabelFormat.Enabled = true;
                rdoTime24hrLabelFormat.Enabled = true;
            }
            else
            {
                rdoTime12hrLabelFormat.Enabled = false;
                rdoTime24hrLabelFormat.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the time handler, for the date radio buttons.
        /// </summary>
        private void ckbLabelDateFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbLabelDateFormat.Checked)
            {
                rdoDateMoDayLabelFormat.Enabled = true;
                rdoDateMoDayYrLabelFormat.Enabled = true;
            }
            else
            {
                rdoDateMoDayLabelFormat.Enabled = false;
                rdoDateMoDayYrLabelFormat.Enabled = false;
            }
        }

        /// <summary>
        /// Common Method that logs the exception to the Trace Log as well as displays the message
        /// </summary>
        /// <param name="MethodName"></param>
        /// <param name="oExceptionObject"></param>
        public void GenerateMessage(String MethodName, Exception oExceptionObject)
        {
            // The same text goes to the trace log with the current time and then to a message box,
            // so the user sees exactly what was logged.
            m_oMessageLog.Log(MethodName, DateTime.Now,
           "Report Viewer Exception - " +
           "\n\nMessage: " + oExceptionObject.Message +
           "\n\nStack Trace: " + oExceptionObject.StackTrace);

            MessageBox.Show("Report Viewer Exception - " +
                       "\n\nMessage: " + oExceptionObject.Message +
                       "\n\nStack Trace: " + oExceptionObject.StackTrace);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resets the result even though it starts as Cancel; the designer also gives btnCancel
            // DialogResult.Cancel.
            m_FormatDialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion Event and Event Handling Methods
    }
}
