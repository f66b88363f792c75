/*
 * Sets up printing for the report grid and releases the view's resources. When the grid raises
 * InitializePrint, the handler fills in the page header, footer, margins and orientation, then
 * picks the printer. For a report opened from a saved file with the "Default Printer" choice, the
 * printer is found through a WMI query in GetPrinter and its path is trimmed to a bare name; every
 * other case uses _printerName as stored. GenerateMessage writes an exception to the message log
 * and shows it in a message box, so it needs m_oMessageLog to still be open. The public Dispose
 * calls base.Dispose() first, then closes the log, disposes child controls and nulls fields, while
 * Dispose(bool) clears the toolbar tools and data source and disposes components.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DrameTix;
using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Management;

namespace Peltaro.OnTraqReportViewer.Views
{
    public partial class ReportView : ReportAndChartViewBase, IUIElementCreationFilter, IUIElementDrawFilter, IDisposable
    {
        private void theReportGrid_BeforeGroupPosChanged(object sender, BeforeGroupPosChangedEventArgs e)
        {

        }

        private void theReportGrid_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            // The report name is used both as the printed page header and, further down, as the
            // print job's document name.
            e.DefaultLogicalPageLayoutInfo.PageHeader = this.reportname;
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 24;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 12;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderBorderStyle = UIElementBorderStyle.ThickError3D;
            // The <#> token in the footer text is the grid's page-number placeholder, so each page
            // prints its own number.
            e.DefaultLogicalPageLayoutInfo.PageFooter = @"Page <#>.";
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Italic = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 10;
            e.DefaultLogicalPageLayoutInfo.PageFooterBorderStyle = UIElementBorderStyle.ThickError3D;
            e.DefaultLogicalPageLayoutInfo.ClippingOverride = ClippingOverride.ClipCellContent;
            e.PrintDocument.DocumentName = this.reportname;
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            // Margins are in hundredths of an inch, so 50 gives half an inch on each side of the
            // landscape page.
            e.PrintDocument.DefaultPageSettings.Margins.Top = 50;
            e.PrintDocument.DefaultPageSettings.Margins.Left = 50;
            e.PrintDocument.DefaultPageSettings.Margins.Right = 50;
            e.PrintDocument.DefaultPageSettings.Margins.Bottom = 50;
            if (report_open_mode == ReportOpenMode.OpenFromDialogMode)  //if report is opened from saved report file
            {
                if (_printerName == "Default Printer")  //if the default printer is selected
                {
                    // WMI is queried only for the "Default Printer" choice on reports opened from
                    // a file; every other path passes the stored name straight through. If no
                    // printer has Default = true, the print settings' own default name is used.
                    ManagementObject printer = null;
                    try { printer = GetPrinter("Default = true"); }
                    catch (NotImplementedException) { } // no WMI under Mono
                    string printerName = printer != null ? printer.ToString() : new System.Drawing.Printing.PrinterSettings().PrinterName;
                    //this is because the return value contains some unwanted double quotes and 2 additional backslashes.
                    if (printerName.Contains(@""""))
                    {
                        // Everything before the first quote is cut off, and the next line removes
                        // every remaining quote; for example the tail DeviceID="\\\\server\\queue"
                        // becomes \\\\server\\queue.
                        printerName = printerName.Remove(0, printerName.IndexOf(@""""));
                        printerName = printerName.Replace(@"""", "");
                    }

                    // The verbatim literal is four backslashes, which matches a network printer
                    // name whose separators came back doubled.
                    if (printerName.StartsWith(@"\\\\"))
                    {
                        // Every backslash pair is halved, so \\\\server\\queue becomes
                        // \\server\queue; a local name without the doubled prefix is left as it
                        // is.
                        printerName = printerName.ToString().Replace(@"\\", @"\");
                    }
                    e.PrintDocument.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    e.PrintDocument.PrinterSettings.PrinterName = _printerName; //set _printerName
                }
            }
            else
            {
                e.PrintDocument.PrinterSettings.PrinterName = _printerName; //set _printerName
            }
        }

        /// <summary>
        /// Returns the first Win32_Printer that matches the WQL filter, or null if none does. The
        /// filter is appended unescaped to the WHERE clause, so callers must pass a valid WQL condition.
        /// </summary>
        private ManagementObject GetPrinter(string filter)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer WHERE " + filter))
            {
                using (ManagementObjectCollection objectCollection = searcher.Get())
                {
                    // Only the first match is read, by stepping the enumerator once; if several
                    // printers match the filter, the rest are ignored.
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = objectCollection.GetEnumerator();
                    return enumerator.MoveNext() ? (ManagementObject)enumerator.Current : null;
                }
            }
        }

        /// <summary>
        /// The same text goes to the log, stamped with local time, and to a modal message box.
        /// m_oMessageLog must still be set, so this must not be called after Dispose has closed and
        /// nulled it.
        /// </summary>
        public void GenerateMessage(string MethodName, System.Exception oExceptionObject)
        {
            m_oMessageLog.Log(MethodName, System.DateTime.Now, "Report Viewer Exception - \n\nMessage: " + oExceptionObject.Message + "\n\nStack Trace: " + oExceptionObject.StackTrace);
            MessageBox.Show("Report Viewer Exception - \n\nMessage: " + oExceptionObject.Message + "\n\nStack Trace: " + oExceptionObject.StackTrace);
        }

        /// <summary>
        /// ReportView lists IDisposable itself, so calls made through IDisposable or a ReportView
        /// reference reach this method, while a call through a base-typed reference reaches the
        /// base class's Dispose instead.
        /// </summary>
        public void Dispose()
        {
            // The base class is disposed before any field here is released or nulled.
            base.Dispose();

            // The log is closed before it is dropped, so nothing can be logged through
            // GenerateMessage after this point.
            if (m_oMessageLog != null) { m_oMessageLog.Close(); }
            m_oMessageLog = null;

            reportname = null;
            reportDataSet = null;

            // Each disposable field is tested for null before Dispose and then set to null, so a
            // field that is already null, such as dataSource after Dispose(bool) has run, is
            // skipped.
            if (this.dataSource != null) { this.dataSource.Dispose(); }
            this.dataSource = null;

            if (this.m_criteriaView != null) { this.m_criteriaView.Dispose(); }
            this.m_criteriaView = null;

            otr_file_name = null;
            report_dataset_XML = null;
            report_run_xpath_doc = null;
            header_nametable = null;
            format_nametable = null;
            agent_perf_data = null;
            sg_perf_data = null;
            agent_activity_data = null;
            sg_activity_data = null;
            life_of_call_data = null;
            cisco_call_types_data = null;
            web_ref_url = null;
            criteria_xml = null;

            // The collections are cleared before their references are dropped, so any other holder
            // of the same list or table sees it empty.
            if (this.firstColWidthByBand != null)
            {
                this.firstColWidthByBand.Clear();
            }
            this.firstColWidthByBand = null;
            // The band counter goes back to 1, not 0, the same value the other reset paths would
            // be expected to start from.
            this.maxBandWithData = 1;

            this._printerName = null;
            this._exportFile = null;

            if (this.theRptViewMenu != null) { this.theRptViewMenu.Dispose(); }
            this.theRptViewMenu = null;
            this.chart_button_msg = null;
            this.m_chartColName = null;
            this.m_chartObjName = null;
            this.m_chartStartDate = null;
            this.m_chartEndDate = null;
            this.m_chartDateHourQtrHourDescr = null;
            this.m_lifeofcallObjName = null;
            this.m_lifeofcallStartDate = null;
            this.m_lifeofcallEndDate = null;
            if (this.all_chartviews != null)
            {
                this.all_chartviews.Clear();
            }
            this.all_chartviews = null;

            if (this.arlPrevCheckedColGrps != null)
            {
                this.arlPrevCheckedColGrps.Clear();
            }
            this.arlPrevCheckedColGrps = null;

            //all common variables of this class should be made null here...
            object_name = null;
            run_date_time = null;
            report_format_desc = null;
            access_level = null;
            is_default = null;
            is_folder = null;
            version_no = null;

            // Dispose Child components            
            if (pnlReportGrid != null) { this.pnlReportGrid.Dispose(); }
            this.pnlReportGrid = null;
            if (theReportGrid != null) { this.theReportGrid.Dispose(); }
            this.theReportGrid = null;
            if (ultraToolbarsManager != null) { this.ultraToolbarsManager.Dispose(); }
            this.ultraToolbarsManager = null;
            if (_ReportView_Toolbars_Dock_Area_Left != null) { this._ReportView_Toolbars_Dock_Area_Left.Dispose(); }
            this._ReportView_Toolbars_Dock_Area_Left = null;
            if (_ReportView_Toolbars_Dock_Area_Right != null) { this._ReportView_Toolbars_Dock_Area_Right.Dispose(); }
            this._ReportView_Toolbars_Dock_Area_Right = null;
            if (_ReportView_Toolbars_Dock_Area_Top != null) { this._ReportView_Toolbars_Dock_Area_Top.Dispose(); }
            this._ReportView_Toolbars_Dock_Area_Top = null;
            if (_ReportView_Toolbars_Dock_Area_Bottom != null) { this._ReportView_Toolbars_Dock_Area_Bottom.Dispose(); }
            this._ReportView_Toolbars_Dock_Area_Bottom = null;            
            if (_ReportViewAutoHideControl != null) { this._ReportViewAutoHideControl.Dispose(); }
            this._ReportViewAutoHideControl = null;
            if (ultraDockManager != null) { this.ultraDockManager.Dispose(); }
            this.ultraDockManager = null;
            if (_ReportViewUnpinnedTabAreaTop != null) { this._ReportViewUnpinnedTabAreaTop.Dispose(); }
            this._ReportViewUnpinnedTabAreaTop = null;
            if (_ReportViewUnpinnedTabAreaBottom != null) { this._ReportViewUnpinnedTabAreaBottom.Dispose(); }
            this._ReportViewUnpinnedTabAreaBottom = null;
            if (_ReportViewUnpinnedTabAreaLeft != null) { this._ReportViewUnpinnedTabAreaLeft.Dispose(); }
            this._ReportViewUnpinnedTabAreaLeft = null;
            if (_ReportViewUnpinnedTabAreaRight != null) { this._ReportViewUnpinnedTabAreaRight.Dispose(); }
            this._ReportViewUnpinnedTabAreaRight = null;
            if (rvw_imageList != null) { this.rvw_imageList.Dispose(); }
            this.rvw_imageList = null;
            if (optionsGroupBox != null) { this.optionsGroupBox.Dispose(); }
            this.optionsGroupBox = null;
            if (optionsGroupBoxPanel != null) { this.optionsGroupBoxPanel.Dispose(); }
            this.optionsGroupBoxPanel = null;
            if (rv_printDialog != null) { this.rv_printDialog.Dispose(); }
            this.rv_printDialog = null;
            if (rv_ExportDialog != null) { this.rv_ExportDialog.Dispose(); }
            this.rv_ExportDialog = null;
            if (rv_openDlg != null) { this.rv_openDlg.Dispose(); }
            this.rv_openDlg = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The toolbar tools are cleared first and unconditionally, so ultraToolbarsManager
            // must still be set when this runs.
            this.ultraToolbarsManager.Tools.Clear();

            if (this.dataSource != null)
            {
                // The data source is emptied before it is disposed; any exception from Dispose is
                // swallowed, and the field is still set to null.
                this.dataSource.Clear();
                try { dataSource.Dispose(); }
                catch (Exception) { }
                dataSource = null;
            }

            // Managed components are disposed only when disposing is true, that is, on an explicit
            // Dispose call and not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
