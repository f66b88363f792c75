using System;
using System.Drawing;
using System.Windows.Forms;

namespace Peltaro.OnTraqReportViewer.Views 
{
	partial class ReportView
	{
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportView));
            this.pnlReportGrid = new System.Windows.Forms.Panel();
            this.theReportGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ReportView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ReportViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.rvw_imageList = new System.Windows.Forms.ImageList(this.components);
            this.optionsGroupBox = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.optionsGroupBoxPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.rv_printDialog = new System.Windows.Forms.PrintDialog();
            this.rv_ExportDialog = new System.Windows.Forms.SaveFileDialog();
            this.rv_openDlg = new System.Windows.Forms.OpenFileDialog();
            this.pnlReportGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theReportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroupBox)).BeginInit();
            this.optionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlReportGrid
            // 
            this.pnlReportGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlReportGrid.BackColor = System.Drawing.Color.White;
            this.pnlReportGrid.Controls.Add(this.theReportGrid);
            this.pnlReportGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlReportGrid.Name = "pnlReportGrid";
            this.pnlReportGrid.Size = new System.Drawing.Size(1094, 527);
            this.pnlReportGrid.TabIndex = 0;
            this.pnlReportGrid.Visible = false;
            // 
            // theReportGrid
            // 
            this.theReportGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.theReportGrid.DisplayLayout.Appearance = appearance1;
            this.theReportGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.theReportGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.theReportGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.theReportGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.theReportGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.theReportGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.theReportGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.theReportGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.theReportGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.theReportGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.theReportGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.theReportGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.theReportGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.theReportGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.theReportGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.theReportGrid.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.theReportGrid.DisplayLayout.Override.CellAppearance = appearance6;
            this.theReportGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.theReportGrid.DisplayLayout.Override.CellPadding = 0;
            this.theReportGrid.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.theReportGrid.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.theReportGrid.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.theReportGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.theReportGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.theReportGrid.DisplayLayout.Override.RowAppearance = appearance9;
            this.theReportGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.theReportGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.theReportGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.theReportGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.theReportGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.theReportGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.theReportGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.theReportGrid.Location = new System.Drawing.Point(0, 0);
            this.theReportGrid.Name = "theReportGrid";
            this.theReportGrid.Size = new System.Drawing.Size(1094, 524);
            this.theReportGrid.TabIndex = 0;
            this.theReportGrid.Text = "ultraGrid1";
            this.theReportGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.theReportGrid_InitializeLayout);
            this.theReportGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.theReportGrid_InitializeRow);
            this.theReportGrid.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.theReportGrid_AfterGroupPosChanged);
            this.theReportGrid.BeforeGroupPosChanged += new Infragistics.Win.UltraWinGrid.BeforeGroupPosChangedEventHandler(this.theReportGrid_BeforeGroupPosChanged);
            this.theReportGrid.InitializePrint += new Infragistics.Win.UltraWinGrid.InitializePrintEventHandler(this.theReportGrid_InitializePrint);
            this.theReportGrid.BeforeColPosChanged += new Infragistics.Win.UltraWinGrid.BeforeColPosChangedEventHandler(this.theReportGrid_BeforeColPosChanged);
            this.theReportGrid.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.theReportGrid_AfterColPosChanged);
            this.theReportGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.theReportGrid_MouseDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager_ToolClick);
            // 
            // _ReportView_Toolbars_Dock_Area_Left
            // 
            this._ReportView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ReportView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ReportView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ReportView_Toolbars_Dock_Area_Left.Name = "_ReportView_Toolbars_Dock_Area_Left";
            this._ReportView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 555);
            this._ReportView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ReportView_Toolbars_Dock_Area_Right
            // 
            this._ReportView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ReportView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ReportView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1094, 0);
            this._ReportView_Toolbars_Dock_Area_Right.Name = "_ReportView_Toolbars_Dock_Area_Right";
            this._ReportView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 555);
            this._ReportView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ReportView_Toolbars_Dock_Area_Top
            // 
            this._ReportView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ReportView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ReportView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ReportView_Toolbars_Dock_Area_Top.Name = "_ReportView_Toolbars_Dock_Area_Top";
            this._ReportView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1094, 0);
            this._ReportView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ReportView_Toolbars_Dock_Area_Bottom
            // 
            this._ReportView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ReportView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ReportView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 555);
            this._ReportView_Toolbars_Dock_Area_Bottom.Name = "_ReportView_Toolbars_Dock_Area_Bottom";
            this._ReportView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1094, 0);
            this._ReportView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraDockManager
            // 
            this.ultraDockManager.HostControl = this;
            // 
            // _ReportViewUnpinnedTabAreaLeft
            // 
            this._ReportViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ReportViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._ReportViewUnpinnedTabAreaLeft.Name = "_ReportViewUnpinnedTabAreaLeft";
            this._ReportViewUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this._ReportViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 555);
            this._ReportViewUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _ReportViewUnpinnedTabAreaRight
            // 
            this._ReportViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ReportViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(1094, 0);
            this._ReportViewUnpinnedTabAreaRight.Name = "_ReportViewUnpinnedTabAreaRight";
            this._ReportViewUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this._ReportViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 555);
            this._ReportViewUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _ReportViewUnpinnedTabAreaTop
            // 
            this._ReportViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ReportViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._ReportViewUnpinnedTabAreaTop.Name = "_ReportViewUnpinnedTabAreaTop";
            this._ReportViewUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this._ReportViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(1094, 0);
            this._ReportViewUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _ReportViewUnpinnedTabAreaBottom
            // 
            this._ReportViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ReportViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 555);
            this._ReportViewUnpinnedTabAreaBottom.Name = "_ReportViewUnpinnedTabAreaBottom";
            this._ReportViewUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this._ReportViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1094, 0);
            this._ReportViewUnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // _ReportViewAutoHideControl
            // 
            this._ReportViewAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportViewAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._ReportViewAutoHideControl.Name = "_ReportViewAutoHideControl";
            this._ReportViewAutoHideControl.Owner = this.ultraDockManager;
            this._ReportViewAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._ReportViewAutoHideControl.TabIndex = 9;
            // 
            // rvw_imageList
            // 
            this.rvw_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("rvw_imageList.ImageStream")));
            this.rvw_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.rvw_imageList.Images.SetKeyName(0, "");
            this.rvw_imageList.Images.SetKeyName(1, "");
            this.rvw_imageList.Images.SetKeyName(2, "");
            this.rvw_imageList.Images.SetKeyName(3, "FolderOpen.ICO");
            this.rvw_imageList.Images.SetKeyName(4, "chart.bmp");
            this.rvw_imageList.Images.SetKeyName(5, "talk.ico");
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.optionsGroupBoxPanel);
            this.optionsGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.optionsGroupBox.Expanded = false;
            this.optionsGroupBox.ExpandedSize = new System.Drawing.Size(1094, 202);
            this.optionsGroupBox.Location = new System.Drawing.Point(0, 534);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Size = new System.Drawing.Size(1094, 21);
            this.optionsGroupBox.TabIndex = 14;
            this.optionsGroupBox.Text = "Options";
            // 
            // optionsGroupBoxPanel
            // 
            this.optionsGroupBoxPanel.Location = new System.Drawing.Point(-10000, -10000);
            this.optionsGroupBoxPanel.Margin = new System.Windows.Forms.Padding(0);
            this.optionsGroupBoxPanel.Name = "optionsGroupBoxPanel";
            this.optionsGroupBoxPanel.Size = new System.Drawing.Size(1088, 180);
            this.optionsGroupBoxPanel.TabIndex = 0;
            this.optionsGroupBoxPanel.Visible = false;
            // 
            // rv_printDialog
            // 
            this.rv_printDialog.UseEXDialog = true;
            // 
            // rv_ExportDialog
            // 
            this.rv_ExportDialog.Filter = "OnTraQ Report (*.otr)|*.otr|MS Excel (*.xlsx)|*.xlsx|MS Excel (*.xls)|*.xls|Adobe " +
                "PDF (*.pdf)|*.pdf|XML Paper Specification (*.xps)|*.xps";
            // 
            // rv_openDlg
            // 
            this.rv_openDlg.Filter = "OnTraQ Report Files|*.otr";
            // 
            // ReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ReportViewAutoHideControl);
            this.Controls.Add(this.optionsGroupBox);
            this.Controls.Add(this.pnlReportGrid);
            this.Controls.Add(this._ReportViewUnpinnedTabAreaTop);
            this.Controls.Add(this._ReportViewUnpinnedTabAreaBottom);
            this.Controls.Add(this._ReportViewUnpinnedTabAreaLeft);
            this.Controls.Add(this._ReportViewUnpinnedTabAreaRight);
            this.Controls.Add(this._ReportView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ReportView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ReportView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ReportView_Toolbars_Dock_Area_Top);
            this.Name = "ReportView";
            this.Size = new System.Drawing.Size(1094, 555);
            this.pnlReportGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.theReportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroupBox)).EndInit();
            this.optionsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlReportGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid theReportGrid;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportView_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportViewUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportViewUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportViewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportViewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _ReportViewAutoHideControl;
        private System.Windows.Forms.ImageList rvw_imageList;
        private Infragistics.Win.Misc.UltraExpandableGroupBox optionsGroupBox;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel optionsGroupBoxPanel;
        private System.Windows.Forms.PrintDialog rv_printDialog;
        private System.Windows.Forms.SaveFileDialog rv_ExportDialog;
        private System.Windows.Forms.OpenFileDialog rv_openDlg;


        #region Delegates

        public delegate void ChartNameHandler(String chartViewKey, String new_chartTemplateName, String old_chartTemplateName);
        public delegate void ChartViewHandler(Control view, string viewKey, String caption, string tab, string toolTip, int tabImageIndex, Point screenPoint, int chartIndex, bool bFloat);
        public delegate void OpenNewViewFromContextMenuHandler(string new_filename);
        public delegate void RemoveChartViewsHandler(ReportView rv);
        public delegate void ReportNameHandler(string new_reportname);
        public delegate void SetFocusToReportViewHandler(ReportView rv);
        public delegate void SetUpForExportFromOTClientHandler(ReportView rv);
        public delegate void SetUpForPrintFromOTClientHandler(ReportView rv);
        public delegate void ShowLifeOfCallForReportViewHandler(ReportView rv);

        #endregion Delegates
    }
}
