namespace Peltaro.OnTraqReportViewer.Views
{
    partial class FormatAxis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatAxis));
            this.gpbTitle = new System.Windows.Forms.GroupBox();
            this.gpbTitleFont = new System.Windows.Forms.GroupBox();
            this.ckbTitleBold = new System.Windows.Forms.CheckBox();
            this.cboChartTitleFontSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.rdoDateMoDayLabelFormat = new System.Windows.Forms.RadioButton();
            this.ckbLabelDateFormat = new System.Windows.Forms.CheckBox();
            this.rdoDateMoDayYrLabelFormat = new System.Windows.Forms.RadioButton();
            this.rdoTime12hrLabelFormat = new System.Windows.Forms.RadioButton();
            this.ckbLabelTimeFormat = new System.Windows.Forms.CheckBox();
            this.rdoTime24hrLabelFormat = new System.Windows.Forms.RadioButton();
            this.cboLabelFontSize = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gpbScale = new System.Windows.Forms.GroupBox();
            this.gpbDispUnits = new System.Windows.Forms.GroupBox();
            this.rdoYLabelQtrHrConv = new System.Windows.Forms.RadioButton();
            this.rdoYLabelHalfHrConv = new System.Windows.Forms.RadioButton();
            this.rdoYLabelHourConv = new System.Windows.Forms.RadioButton();
            this.rdoYLabelNoConversion = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckbAutoScale = new System.Windows.Forms.CheckBox();
            this.txtMaxScale = new System.Windows.Forms.TextBox();
            this.lblMaxScale = new System.Windows.Forms.Label();
            this.txtMinScale = new System.Windows.Forms.TextBox();
            this.lblMinScale = new System.Windows.Forms.Label();
            this.nupYAxisDecimals = new System.Windows.Forms.NumericUpDown();
            this.lblYAxisDecimals = new System.Windows.Forms.Label();
            this.gpbLabels = new System.Windows.Forms.GroupBox();
            this.gpbXLabelFormat = new System.Windows.Forms.GroupBox();
            this.gpbLabelNumber = new System.Windows.Forms.GroupBox();
            this.ckbYLabelPercent = new System.Windows.Forms.CheckBox();
            this.gpbLabelFont = new System.Windows.Forms.GroupBox();
            this.ckbLabelBold = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTimeFormat = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpbTitle.SuspendLayout();
            this.gpbTitleFont.SuspendLayout();
            this.gpbScale.SuspendLayout();
            this.gpbDispUnits.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupYAxisDecimals)).BeginInit();
            this.gpbLabels.SuspendLayout();
            this.gpbXLabelFormat.SuspendLayout();
            this.gpbLabelNumber.SuspendLayout();
            this.gpbLabelFont.SuspendLayout();
            this.pnlTimeFormat.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbTitle
            // 
            this.gpbTitle.Controls.Add(this.gpbTitleFont);
            this.gpbTitle.Controls.Add(this.txtTitle);
            this.gpbTitle.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpbTitle.Location = new System.Drawing.Point(13, 4);
            this.gpbTitle.Name = "gpbTitle";
            this.gpbTitle.Size = new System.Drawing.Size(408, 106);
            this.gpbTitle.TabIndex = 0;
            this.gpbTitle.TabStop = false;
            this.gpbTitle.Text = "Title";
            // 
            // gpbTitleFont
            // 
            this.gpbTitleFont.Controls.Add(this.ckbTitleBold);
            this.gpbTitleFont.Controls.Add(this.cboChartTitleFontSize);
            this.gpbTitleFont.Controls.Add(this.label2);
            this.gpbTitleFont.Location = new System.Drawing.Point(29, 48);
            this.gpbTitleFont.Name = "gpbTitleFont";
            this.gpbTitleFont.Size = new System.Drawing.Size(352, 48);
            this.gpbTitleFont.TabIndex = 1;
            this.gpbTitleFont.TabStop = false;
            this.gpbTitleFont.Text = "Font";
            // 
            // ckbTitleBold
            // 
            this.ckbTitleBold.AutoSize = true;
            this.ckbTitleBold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbTitleBold.Location = new System.Drawing.Point(167, 21);
            this.ckbTitleBold.Name = "ckbTitleBold";
            this.ckbTitleBold.Size = new System.Drawing.Size(47, 17);
            this.ckbTitleBold.TabIndex = 2;
            this.ckbTitleBold.Text = "Bold";
            this.ckbTitleBold.UseVisualStyleBackColor = true;
            // 
            // cboChartTitleFontSize
            // 
            this.cboChartTitleFontSize.FormattingEnabled = true;
            this.cboChartTitleFontSize.Items.AddRange(new object[] {
            "Auto",
            "6",
            "8",
            "9",
            "10",
            "12"});
            this.cboChartTitleFontSize.Location = new System.Drawing.Point(79, 19);
            this.cboChartTitleFontSize.Name = "cboChartTitleFontSize";
            this.cboChartTitleFontSize.Size = new System.Drawing.Size(59, 21);
            this.cboChartTitleFontSize.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(39, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Size:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(6, 22);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(393, 20);
            this.txtTitle.TabIndex = 0;
            // 
            // rdoDateMoDayLabelFormat
            // 
            this.rdoDateMoDayLabelFormat.AutoSize = true;
            this.rdoDateMoDayLabelFormat.Checked = true;
            this.rdoDateMoDayLabelFormat.Location = new System.Drawing.Point(0, 5);
            this.rdoDateMoDayLabelFormat.Name = "rdoDateMoDayLabelFormat";
            this.rdoDateMoDayLabelFormat.Size = new System.Drawing.Size(77, 17);
            this.rdoDateMoDayLabelFormat.TabIndex = 7;
            this.rdoDateMoDayLabelFormat.TabStop = true;
            this.rdoDateMoDayLabelFormat.Text = "Month-Day";
            this.rdoDateMoDayLabelFormat.UseVisualStyleBackColor = true;
            // 
            // ckbLabelDateFormat
            // 
            this.ckbLabelDateFormat.AutoSize = true;
            this.ckbLabelDateFormat.Checked = true;
            this.ckbLabelDateFormat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbLabelDateFormat.Location = new System.Drawing.Point(41, 47);
            this.ckbLabelDateFormat.Name = "ckbLabelDateFormat";
            this.ckbLabelDateFormat.Size = new System.Drawing.Size(49, 17);
            this.ckbLabelDateFormat.TabIndex = 6;
            this.ckbLabelDateFormat.Text = "Date";
            this.ckbLabelDateFormat.UseVisualStyleBackColor = true;
            this.ckbLabelDateFormat.CheckedChanged += new System.EventHandler(this.ckbLabelDateFormat_CheckedChanged);
            // 
            // rdoDateMoDayYrLabelFormat
            // 
            this.rdoDateMoDayYrLabelFormat.AutoSize = true;
            this.rdoDateMoDayYrLabelFormat.Location = new System.Drawing.Point(82, 5);
            this.rdoDateMoDayYrLabelFormat.Name = "rdoDateMoDayYrLabelFormat";
            this.rdoDateMoDayYrLabelFormat.Size = new System.Drawing.Size(102, 17);
            this.rdoDateMoDayYrLabelFormat.TabIndex = 8;
            this.rdoDateMoDayYrLabelFormat.Text = "Month-Day-Year";
            this.rdoDateMoDayYrLabelFormat.UseVisualStyleBackColor = true;
            // 
            // rdoTime12hrLabelFormat
            // 
            this.rdoTime12hrLabelFormat.AutoSize = true;
            this.rdoTime12hrLabelFormat.Checked = true;
            this.rdoTime12hrLabelFormat.Location = new System.Drawing.Point(0, 6);
            this.rdoTime12hrLabelFormat.Name = "rdoTime12hrLabelFormat";
            this.rdoTime12hrLabelFormat.Size = new System.Drawing.Size(63, 17);
            this.rdoTime12hrLabelFormat.TabIndex = 4;
            this.rdoTime12hrLabelFormat.TabStop = true;
            this.rdoTime12hrLabelFormat.Text = "12 Hour";
            this.rdoTime12hrLabelFormat.UseVisualStyleBackColor = true;
            // 
            // ckbLabelTimeFormat
            // 
            this.ckbLabelTimeFormat.AutoSize = true;
            this.ckbLabelTimeFormat.Checked = true;
            this.ckbLabelTimeFormat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbLabelTimeFormat.Location = new System.Drawing.Point(41, 19);
            this.ckbLabelTimeFormat.Name = "ckbLabelTimeFormat";
            this.ckbLabelTimeFormat.Size = new System.Drawing.Size(49, 17);
            this.ckbLabelTimeFormat.TabIndex = 3;
            this.ckbLabelTimeFormat.Text = "Time";
            this.ckbLabelTimeFormat.UseVisualStyleBackColor = true;
            this.ckbLabelTimeFormat.CheckedChanged += new System.EventHandler(this.ckbLabelTimeFormat_CheckedChanged);
            // 
            // rdoTime24hrLabelFormat
            // 
            this.rdoTime24hrLabelFormat.AutoSize = true;
            this.rdoTime24hrLabelFormat.Location = new System.Drawing.Point(82, 6);
            this.rdoTime24hrLabelFormat.Name = "rdoTime24hrLabelFormat";
            this.rdoTime24hrLabelFormat.Size = new System.Drawing.Size(92, 17);
            this.rdoTime24hrLabelFormat.TabIndex = 5;
            this.rdoTime24hrLabelFormat.Text = "24 Hr (Military)";
            this.rdoTime24hrLabelFormat.UseVisualStyleBackColor = true;
            // 
            // cboLabelFontSize
            // 
            this.cboLabelFontSize.FormattingEnabled = true;
            this.cboLabelFontSize.Items.AddRange(new object[] {
            "Auto",
            "6",
            "8",
            "9",
            "10",
            "12"});
            this.cboLabelFontSize.Location = new System.Drawing.Point(79, 10);
            this.cboLabelFontSize.Name = "cboLabelFontSize";
            this.cboLabelFontSize.Size = new System.Drawing.Size(59, 21);
            this.cboLabelFontSize.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(333, 495);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(249, 495);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gpbScale
            // 
            this.gpbScale.Controls.Add(this.gpbDispUnits);
            this.gpbScale.Controls.Add(this.groupBox2);
            this.gpbScale.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpbScale.Location = new System.Drawing.Point(14, 116);
            this.gpbScale.Name = "gpbScale";
            this.gpbScale.Size = new System.Drawing.Size(407, 169);
            this.gpbScale.TabIndex = 5;
            this.gpbScale.TabStop = false;
            this.gpbScale.Text = "Scale";
            // 
            // gpbDispUnits
            // 
            this.gpbDispUnits.Controls.Add(this.rdoYLabelQtrHrConv);
            this.gpbDispUnits.Controls.Add(this.rdoYLabelHalfHrConv);
            this.gpbDispUnits.Controls.Add(this.rdoYLabelHourConv);
            this.gpbDispUnits.Controls.Add(this.rdoYLabelNoConversion);
            this.gpbDispUnits.Location = new System.Drawing.Point(28, 94);
            this.gpbDispUnits.Name = "gpbDispUnits";
            this.gpbDispUnits.Size = new System.Drawing.Size(352, 69);
            this.gpbDispUnits.TabIndex = 1;
            this.gpbDispUnits.TabStop = false;
            this.gpbDispUnits.Text = "Display Units";
            // 
            // rdoYLabelQtrHrConv
            // 
            this.rdoYLabelQtrHrConv.AutoSize = true;
            this.rdoYLabelQtrHrConv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoYLabelQtrHrConv.Location = new System.Drawing.Point(167, 44);
            this.rdoYLabelQtrHrConv.Name = "rdoYLabelQtrHrConv";
            this.rdoYLabelQtrHrConv.Size = new System.Drawing.Size(141, 17);
            this.rdoYLabelQtrHrConv.TabIndex = 3;
            this.rdoYLabelQtrHrConv.TabStop = true;
            this.rdoYLabelQtrHrConv.Text = "/900 (Quarter Hour FTE)";
            this.rdoYLabelQtrHrConv.UseVisualStyleBackColor = true;
            // 
            // rdoYLabelHalfHrConv
            // 
            this.rdoYLabelHalfHrConv.AutoSize = true;
            this.rdoYLabelHalfHrConv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoYLabelHalfHrConv.Location = new System.Drawing.Point(167, 20);
            this.rdoYLabelHalfHrConv.Name = "rdoYLabelHalfHrConv";
            this.rdoYLabelHalfHrConv.Size = new System.Drawing.Size(131, 17);
            this.rdoYLabelHalfHrConv.TabIndex = 2;
            this.rdoYLabelHalfHrConv.TabStop = true;
            this.rdoYLabelHalfHrConv.Text = "/1800 (Half Hour FTE)";
            this.rdoYLabelHalfHrConv.UseVisualStyleBackColor = true;
            // 
            // rdoYLabelHourConv
            // 
            this.rdoYLabelHourConv.AutoSize = true;
            this.rdoYLabelHourConv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoYLabelHourConv.Location = new System.Drawing.Point(42, 44);
            this.rdoYLabelHourConv.Name = "rdoYLabelHourConv";
            this.rdoYLabelHourConv.Size = new System.Drawing.Size(109, 17);
            this.rdoYLabelHourConv.TabIndex = 1;
            this.rdoYLabelHourConv.TabStop = true;
            this.rdoYLabelHourConv.Text = "/3600 (Hour FTE)";
            this.rdoYLabelHourConv.UseVisualStyleBackColor = true;
            // 
            // rdoYLabelNoConversion
            // 
            this.rdoYLabelNoConversion.AutoSize = true;
            this.rdoYLabelNoConversion.Checked = true;
            this.rdoYLabelNoConversion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoYLabelNoConversion.Location = new System.Drawing.Point(42, 20);
            this.rdoYLabelNoConversion.Name = "rdoYLabelNoConversion";
            this.rdoYLabelNoConversion.Size = new System.Drawing.Size(95, 17);
            this.rdoYLabelNoConversion.TabIndex = 0;
            this.rdoYLabelNoConversion.TabStop = true;
            this.rdoYLabelNoConversion.Text = "No Conversion";
            this.rdoYLabelNoConversion.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ckbAutoScale);
            this.groupBox2.Controls.Add(this.txtMaxScale);
            this.groupBox2.Controls.Add(this.lblMaxScale);
            this.groupBox2.Controls.Add(this.txtMinScale);
            this.groupBox2.Controls.Add(this.lblMinScale);
            this.groupBox2.Location = new System.Drawing.Point(28, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(352, 67);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Minimum/Maximum";
            // 
            // ckbAutoScale
            // 
            this.ckbAutoScale.AutoSize = true;
            this.ckbAutoScale.Checked = true;
            this.ckbAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoScale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbAutoScale.Location = new System.Drawing.Point(42, 16);
            this.ckbAutoScale.Name = "ckbAutoScale";
            this.ckbAutoScale.Size = new System.Drawing.Size(48, 17);
            this.ckbAutoScale.TabIndex = 12;
            this.ckbAutoScale.Text = "Auto";
            this.ckbAutoScale.UseVisualStyleBackColor = true;
            this.ckbAutoScale.CheckedChanged += new System.EventHandler(this.ckbAutoScale_CheckedChanged);
            // 
            // txtMaxScale
            // 
            this.txtMaxScale.Location = new System.Drawing.Point(186, 40);
            this.txtMaxScale.Name = "txtMaxScale";
            this.txtMaxScale.Size = new System.Drawing.Size(87, 20);
            this.txtMaxScale.TabIndex = 11;
            // 
            // lblMaxScale
            // 
            this.lblMaxScale.AutoSize = true;
            this.lblMaxScale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMaxScale.Location = new System.Drawing.Point(129, 40);
            this.lblMaxScale.Name = "lblMaxScale";
            this.lblMaxScale.Size = new System.Drawing.Size(54, 13);
            this.lblMaxScale.TabIndex = 10;
            this.lblMaxScale.Text = "Maximum:";
            // 
            // txtMinScale
            // 
            this.txtMinScale.Location = new System.Drawing.Point(186, 14);
            this.txtMinScale.Name = "txtMinScale";
            this.txtMinScale.Size = new System.Drawing.Size(87, 20);
            this.txtMinScale.TabIndex = 9;
            // 
            // lblMinScale
            // 
            this.lblMinScale.AutoSize = true;
            this.lblMinScale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMinScale.Location = new System.Drawing.Point(129, 17);
            this.lblMinScale.Name = "lblMinScale";
            this.lblMinScale.Size = new System.Drawing.Size(51, 13);
            this.lblMinScale.TabIndex = 8;
            this.lblMinScale.Text = "Minimum:";
            // 
            // nupYAxisDecimals
            // 
            this.nupYAxisDecimals.Location = new System.Drawing.Point(261, 17);
            this.nupYAxisDecimals.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupYAxisDecimals.Name = "nupYAxisDecimals";
            this.nupYAxisDecimals.Size = new System.Drawing.Size(42, 20);
            this.nupYAxisDecimals.TabIndex = 1;
            this.nupYAxisDecimals.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblYAxisDecimals
            // 
            this.lblYAxisDecimals.AutoSize = true;
            this.lblYAxisDecimals.Location = new System.Drawing.Point(164, 21);
            this.lblYAxisDecimals.Name = "lblYAxisDecimals";
            this.lblYAxisDecimals.Size = new System.Drawing.Size(83, 13);
            this.lblYAxisDecimals.TabIndex = 2;
            this.lblYAxisDecimals.Text = "Decimal Places:";
            // 
            // gpbLabels
            // 
            this.gpbLabels.Controls.Add(this.gpbXLabelFormat);
            this.gpbLabels.Controls.Add(this.gpbLabelNumber);
            this.gpbLabels.Controls.Add(this.gpbLabelFont);
            this.gpbLabels.Location = new System.Drawing.Point(12, 292);
            this.gpbLabels.Name = "gpbLabels";
            this.gpbLabels.Size = new System.Drawing.Size(408, 197);
            this.gpbLabels.TabIndex = 6;
            this.gpbLabels.TabStop = false;
            this.gpbLabels.Text = "Labels";
            // 
            // gpbXLabelFormat
            // 
            this.gpbXLabelFormat.Controls.Add(this.panel1);
            this.gpbXLabelFormat.Controls.Add(this.pnlTimeFormat);
            this.gpbXLabelFormat.Controls.Add(this.ckbLabelDateFormat);
            this.gpbXLabelFormat.Controls.Add(this.ckbLabelTimeFormat);
            this.gpbXLabelFormat.Location = new System.Drawing.Point(30, 114);
            this.gpbXLabelFormat.Name = "gpbXLabelFormat";
            this.gpbXLabelFormat.Size = new System.Drawing.Size(352, 75);
            this.gpbXLabelFormat.TabIndex = 2;
            this.gpbXLabelFormat.TabStop = false;
            this.gpbXLabelFormat.Text = "Format";
            // 
            // gpbLabelNumber
            // 
            this.gpbLabelNumber.Controls.Add(this.ckbYLabelPercent);
            this.gpbLabelNumber.Controls.Add(this.lblYAxisDecimals);
            this.gpbLabelNumber.Controls.Add(this.nupYAxisDecimals);
            this.gpbLabelNumber.Location = new System.Drawing.Point(30, 63);
            this.gpbLabelNumber.Name = "gpbLabelNumber";
            this.gpbLabelNumber.Size = new System.Drawing.Size(352, 44);
            this.gpbLabelNumber.TabIndex = 1;
            this.gpbLabelNumber.TabStop = false;
            this.gpbLabelNumber.Text = "Number";
            // 
            // ckbYLabelPercent
            // 
            this.ckbYLabelPercent.AutoSize = true;
            this.ckbYLabelPercent.Location = new System.Drawing.Point(42, 20);
            this.ckbYLabelPercent.Name = "ckbYLabelPercent";
            this.ckbYLabelPercent.Size = new System.Drawing.Size(63, 17);
            this.ckbYLabelPercent.TabIndex = 0;
            this.ckbYLabelPercent.Text = "Percent";
            this.ckbYLabelPercent.UseVisualStyleBackColor = true;
            // 
            // gpbLabelFont
            // 
            this.gpbLabelFont.Controls.Add(this.ckbLabelBold);
            this.gpbLabelFont.Controls.Add(this.label1);
            this.gpbLabelFont.Controls.Add(this.cboLabelFontSize);
            this.gpbLabelFont.Location = new System.Drawing.Point(30, 19);
            this.gpbLabelFont.Name = "gpbLabelFont";
            this.gpbLabelFont.Size = new System.Drawing.Size(352, 37);
            this.gpbLabelFont.TabIndex = 0;
            this.gpbLabelFont.TabStop = false;
            this.gpbLabelFont.Text = "Font";
            // 
            // ckbLabelBold
            // 
            this.ckbLabelBold.AutoSize = true;
            this.ckbLabelBold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbLabelBold.Location = new System.Drawing.Point(167, 12);
            this.ckbLabelBold.Name = "ckbLabelBold";
            this.ckbLabelBold.Size = new System.Drawing.Size(47, 17);
            this.ckbLabelBold.TabIndex = 11;
            this.ckbLabelBold.Text = "Bold";
            this.ckbLabelBold.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(39, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Size:";
            // 
            // pnlTimeFormat
            // 
            this.pnlTimeFormat.Controls.Add(this.rdoTime12hrLabelFormat);
            this.pnlTimeFormat.Controls.Add(this.rdoTime24hrLabelFormat);
            this.pnlTimeFormat.Location = new System.Drawing.Point(98, 14);
            this.pnlTimeFormat.Name = "pnlTimeFormat";
            this.pnlTimeFormat.Size = new System.Drawing.Size(249, 26);
            this.pnlTimeFormat.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoDateMoDayLabelFormat);
            this.panel1.Controls.Add(this.rdoDateMoDayYrLabelFormat);
            this.panel1.Location = new System.Drawing.Point(98, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 25);
            this.panel1.TabIndex = 10;
            // 
            // FormatAxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 532);
            this.Controls.Add(this.gpbLabels);
            this.Controls.Add(this.gpbScale);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gpbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormatAxis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Format Axis";
            this.gpbTitle.ResumeLayout(false);
            this.gpbTitle.PerformLayout();
            this.gpbTitleFont.ResumeLayout(false);
            this.gpbTitleFont.PerformLayout();
            this.gpbScale.ResumeLayout(false);
            this.gpbDispUnits.ResumeLayout(false);
            this.gpbDispUnits.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupYAxisDecimals)).EndInit();
            this.gpbLabels.ResumeLayout(false);
            this.gpbXLabelFormat.ResumeLayout(false);
            this.gpbXLabelFormat.PerformLayout();
            this.gpbLabelNumber.ResumeLayout(false);
            this.gpbLabelNumber.PerformLayout();
            this.gpbLabelFont.ResumeLayout(false);
            this.gpbLabelFont.PerformLayout();
            this.pnlTimeFormat.ResumeLayout(false);
            this.pnlTimeFormat.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboLabelFontSize;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gpbTitleFont;
        private System.Windows.Forms.CheckBox ckbTitleBold;
        private System.Windows.Forms.ComboBox cboChartTitleFontSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gpbScale;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ckbAutoScale;
        private System.Windows.Forms.TextBox txtMaxScale;
        private System.Windows.Forms.Label lblMaxScale;
        private System.Windows.Forms.TextBox txtMinScale;
        private System.Windows.Forms.Label lblMinScale;
        private System.Windows.Forms.GroupBox gpbDispUnits;
        private System.Windows.Forms.RadioButton rdoYLabelNoConversion;
        private System.Windows.Forms.RadioButton rdoYLabelQtrHrConv;
        private System.Windows.Forms.RadioButton rdoYLabelHalfHrConv;
        private System.Windows.Forms.RadioButton rdoYLabelHourConv;
        private System.Windows.Forms.RadioButton rdoDateMoDayLabelFormat;
        private System.Windows.Forms.CheckBox ckbLabelDateFormat;
        private System.Windows.Forms.RadioButton rdoDateMoDayYrLabelFormat;
        private System.Windows.Forms.RadioButton rdoTime12hrLabelFormat;
        private System.Windows.Forms.CheckBox ckbLabelTimeFormat;
        private System.Windows.Forms.RadioButton rdoTime24hrLabelFormat;
        private System.Windows.Forms.Label lblYAxisDecimals;
        private System.Windows.Forms.NumericUpDown nupYAxisDecimals;
        private System.Windows.Forms.GroupBox gpbLabels;
        private System.Windows.Forms.GroupBox gpbLabelFont;
        private System.Windows.Forms.GroupBox gpbLabelNumber;
        private System.Windows.Forms.CheckBox ckbYLabelPercent;
        private System.Windows.Forms.GroupBox gpbXLabelFormat;
        private System.Windows.Forms.CheckBox ckbLabelBold;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlTimeFormat;
    }
}
