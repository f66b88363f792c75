/*
 * Writes one or more report views to a single file whose format is chosen by the file name's
 * extension. The formats are an XML report pack, a PDF or XPS document built from each view's grid
 * and charts, or an Excel workbook with one worksheet per view. The caller sets the views and the
 * file name through the write-only properties, then calls ExportToFile, which dispatches to a
 * private method for that format. The Excel path attaches three exporter event handlers around
 * each view's export, and those handlers read the shared current_rv field to know which view they
 * are formatting. In scheduler mode the Excel path also disposes each view and clears the shared
 * list once the sheets are built.
 */
using System;
using System.ComponentModel;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Xml;
using System.Xml.Serialization;
using Peltaro.OnTraQReportInterface;
using Peltaro.OnTraqReportViewer.Common;
using System.Windows.Forms;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// Holds the views and target name for one export plus per-export state shared between the
    /// Excel export loop and its event handlers.
    /// </summary>
    public class ExportHelper
    {
        #region member vars
        /// <summary>
        /// Views to export, written in list order. In scheduler mode the Excel path clears and
        /// nulls this list, so it must be assigned again before another export.
        /// </summary>
        protected BindingList<ReportView> export_reportviews;
        /// <summary>
        /// Target path; ExportToFile calls EndsWith on it, so it must be set before exporting, and
        /// its extension selects the output format.
        /// </summary>
        protected string exportFileName;
        /// <summary>
        /// Shared by all instances; every catch block in this class writes its exception here.
        /// </summary>
        private static DrameTix.TraceMessageLog m_oMessageLog = new DrameTix.TraceMessageLog("OnTraQReportViewerLog");
        protected XmlWriter writer;
        /// <summary>
        /// Holds whichever serializer the XML export is using at the moment; it is replaced for
        /// each object type written.
        /// </summary>
        protected XmlSerializer xs;
        /// <summary>
        /// The view currently being exported to Excel. The event handlers read its report type and
        /// grid from here, so it must be set before each Export call.
        /// </summary>
        protected ReportView current_rv;
        protected Workbook current_workbook;
        protected IWorksheetCellFormat non_num_cfCellFmtFont;
        protected IWorksheetCellFormat num_cfCellFmtFont;
        /// <summary>
        /// Fixed at construction; only the Excel path reads it, to decide whether views are
        /// disposed after export.
        /// </summary>
        protected ReportOpenMode reportMode;

        #endregion member vars

        #region Properties
        /// <summary>
        /// Write-only, so callers cannot read back the list after a scheduler-mode export has
        /// nulled it.
        /// </summary>
        public BindingList<ReportView> ExportReportViews
        {
            set { export_reportviews = value; }
        }

        public string ExportFileName
        {
            set { exportFileName = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The mode cannot change later, so one helper instance applies the same disposal policy to
        /// every export it runs.
        /// </summary>
        public ExportHelper(ReportOpenMode report_mode)
        {
            this.reportMode = report_mode;
        }

        /// <summary>
        /// Matches the extension case-insensitively. Any name that is not .otr, .pdf, .xps or .xls
        /// falls through to the Excel 2007 format, so "out.xlsx", "out.csv" or a name with no
        /// extension all produce an Excel 2007 workbook under that exact name.
        /// </summary>
        public bool ExportToFile()
        {
            bool b_Success = false;
            // Because the tests use EndsWith, "report.xlsx" does not match ".xls" and reaches the
            // final else branch.
            if (exportFileName.EndsWith(".otr", StringComparison.InvariantCultureIgnoreCase))
            {
                b_Success = ExportToOtrFile();
            }
            else if (exportFileName.EndsWith(".pdf", StringComparison.InvariantCultureIgnoreCase))
            {
                b_Success = ExportToPdfFile();

            }
            else if (exportFileName.EndsWith(".xps", StringComparison.InvariantCultureIgnoreCase))
            {
                b_Success = ExportToXpsFile();

            }
            else if (exportFileName.EndsWith(".xls", StringComparison.InvariantCultureIgnoreCase))
            {
                b_Success = ExportToXlsFile(WorkbookFormat.Excel97To2003);

            }
            else
            {
                b_Success = ExportToXlsFile(WorkbookFormat.Excel2007);
            }
            return (b_Success);

        }

        /// <summary>
        /// Writes a ReportPack root holding one ReportRun element per view. Each ReportRun
        /// contains, in this order, the report header, the custom states list, an ACDSystemType
        /// element, the dataset XML, the criteria and zero or more chart templates. The index
        /// comments below mark those child positions, so reordering the writes shifts every later
        /// position. Any exception is logged and false is returned.
        /// </summary>
        private bool ExportToOtrFile()
        {
            bool b_Success = true;
            System.Xml.XPath.XPathNavigator xnav = null;

            try
            {
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                // Indented output keeps the file readable; this setting does not affect the
                // content.
                writerSettings.Indent = true;


                m_oMessageLog.Log("ExportToOtrFile", "Export to file:" + this.exportFileName);

                // One factory supplies a serializer per root type. The extra type arrays list the
                // nested item classes those types contain.
                XmlSerializerFactory psFac = new XmlSerializerFactory();

                // This local writer shadows the field of the same name. The using block disposes
                // it, which closes the file even when a serialization step throws and control
                // passes to the catch below.
                using (XmlWriter writer = XmlWriter.Create(this.exportFileName, writerSettings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("ReportPack");

                    // for each report
                    int reportIndex = 1;
                    // reportIndex starts at 1 and grows by one per view, so the first ReportRun
                    // carries index 1, the second index 2, and so on.
                    foreach (ReportView reportView in export_reportviews)
                    {
                        writer.WriteStartElement("ReportRun");

                        // report run - save at index 0
                        this.xs = psFac.CreateSerializer(typeof(Peltaro.OnTraQReportInterface.Report));
                        // Mutates the live view's header before serializing it, so the stored
                        // index stays on the view after the export.
                        reportView.ReportHeader.ReportIndex = reportIndex;
                        this.xs.Serialize(writer, reportView.ReportHeader);
                        this.xs = null;

                        this.xs = psFac.CreateSerializer(typeof(Peltaro.OnTraQReportInterface.CustomAgentStatesList), new Type[] { typeof(Peltaro.OnTraQReportInterface.CustomAgentStatesList.CustomAgentState) });
                        this.xs.Serialize(writer, reportView.CustomStatesList);
                        this.xs = null;


                        // Written as text from ToString rather than through a serializer, so it
                        // forms a simple element between the states list and the dataset.
                        writer.WriteElementString("ACDSystemType", reportView.AcdSystem.ToString()); // save at ReportRun.1


                        // data set - save at index 2
                        xnav = reportView.ReportDatasetXML.CreateNavigator();
                        // MoveToRoot makes WriteNode copy the whole dataset document instead of
                        // starting at whatever node the navigator was created on; the false
                        // argument leaves out default attributes.
                        xnav.MoveToRoot();
                        writer.WriteNode(xnav, false);

                        // Criteria object - save at index 3
                        reportView.CriteriaView.CreateCriteriaObjectFromControls(true, reportView.OverrideColGrpID); // don't show messages here
                        reportView.CriteriaView.LoadCriteriaObjSettingsFromGrid(true);

                        // The same criteria serializer is used for each view; the type list covers
                        // every nested item class the criteria can hold.
                        this.xs = psFac.CreateSerializer(typeof(Peltaro.OnTraQReportInterface.Criteria), new Type[] { typeof(Peltaro.OnTraQReportInterface.Criteria.ColumnGroupItem), typeof(Peltaro.OnTraQReportInterface.Criteria.DataGroupItem), typeof(Peltaro.OnTraQReportInterface.Criteria.CategoryItem), typeof(Peltaro.OnTraQReportInterface.Criteria.ActivityItem), typeof(Peltaro.OnTraQReportInterface.Criteria.Group), typeof(Peltaro.OnTraQReportInterface.Criteria.Group.Column) });
                        this.xs.Serialize(writer, reportView.CriteriaView.CriteriaObject);

                        // Save report chart(s)
                        // Chart template - save at index 4
                        this.xs = psFac.CreateSerializer(typeof(ChartTemplate),
                            new Type[] { typeof(ChartTemplate.SelFieldItem), typeof(ChartTemplate.SelObjectItem) });

                        // The chart serializer is created once per view and reused for every
                        // chart, giving one ChartTemplate element per chart, or none when the view
                        // has no charts.
                        foreach (ReportChart reportChart in reportView.AllChartViews)
                        {
                            // Refreshes the template from the chart's controls first, so the
                            // serialized template matches the chart as displayed.
                            reportChart.LoadChartTemplateObjectFromControls();
                            // The key is the current time in culture-dependent text, an underscore
                            // and the chart index. Two charts exported in the same second with
                            // indices 0 and 1 therefore still get keys that differ in their
                            // suffix.
                            reportChart.ChartTemplate.ChartViewKey = DateTime.Now.ToString() + "_" + reportChart.ChartTemplate.ChartIndex.ToString();
                            this.xs.Serialize(writer, reportChart.ChartTemplate);
                        }

                        writer.WriteEndElement(); // end report element
                        reportIndex++;
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }

            }
            catch (Exception exc)
            {
                // Reached for any failure inside the loop. The file that XmlWriter.Create opened
                // is not deleted, so it may hold a partial pack.
                m_oMessageLog.Log("ExportToOtrFile", exc);
                b_Success = false;
            }
            return (b_Success);
        }

        /// <summary>
        /// Turns any exception from the shared document builder into a logged false result for PDF.
        /// </summary>
        private bool ExportToPdfFile()
        {
            bool b_Success = true;
            try
            {
                b_Success = ExportToDocumentFile(Infragistics.Documents.Reports.Report.FileFormat.PDF);
            }
            catch (Exception exc)
            {
                m_oMessageLog.Log("ExportToPdfFile", exc);
                b_Success = false;
            }
            return (b_Success);

        }
        /// <summary>
        /// Same wrapper as the PDF path, only passing the XPS format.
        /// </summary>
        private bool ExportToXpsFile()
        {
            bool b_Success = true;
            try
            {
                b_Success = ExportToDocumentFile(Infragistics.Documents.Reports.Report.FileFormat.XPS);
            }
            catch (Exception exc)
            {
                m_oMessageLog.Log("ExportToXpsFile", exc);
                b_Success = false;
            }
            return (b_Success);

        }

        /// <summary>
        /// Builds one report document in memory. For each view, the grid is exported into a
        /// landscape section with a repeating title header and a centred page-number footer, and
        /// each of that view's charts is then drawn into a section of its own. Publish writes the
        /// file only after every section exists. Exceptions are not caught here and reach the PDF
        /// or XPS wrapper. With a null view list, an empty report is published.
        /// </summary>
        private bool ExportToDocumentFile(Infragistics.Documents.Reports.Report.FileFormat fileFormat)
        {
            bool b_Success = true;
            Infragistics.Documents.Reports.Report.Report report = new Infragistics.Documents.Reports.Report.Report();
            report.Info.Author = "OnTraQ";

            if (export_reportviews != null)
            {
                Infragistics.Documents.Reports.Report.Section.ISection section;
                Infragistics.Documents.Reports.Report.Text.TextPattern supportTextPatternDesc;

                // set/use font
                supportTextPatternDesc = new Infragistics.Documents.Reports.Report.Text.TextPattern();
                supportTextPatternDesc.Style = new Infragistics.Documents.Reports.Report.Text.Style(Fonts.Arial, Brushes.Black);
                supportTextPatternDesc.Margins.All = 5;

                foreach (ReportView rview in export_reportviews)
                {
                    // These exporter settings are applied before each Export call, so every grid
                    // section uses no auto-sizing, landscape pages and margins of 36 on all sides.
                    rview.DocumentExporter.AutoSize = Infragistics.Win.UltraWinGrid.DocumentExport.AutoSize.None;
                    rview.DocumentExporter.TargetPaperOrientation = Infragistics.Documents.Reports.Report.PageOrientation.Landscape;
                    rview.DocumentExporter.UseFileBuffer = true;
                    rview.DocumentExporter.Margins = new Infragistics.Documents.Reports.Report.PageMargins(36, 36, 36, 36);
                    // Export adds the grid's content to the report and returns the section holding
                    // it; the header and footer below are attached to that section only.
                    section = rview.DocumentExporter.Export(rview.ReportGrid, report);
                    section.PageNumbering = new Infragistics.Documents.Reports.Report.Section.PageNumbering();

                    Infragistics.Documents.Reports.Report.Section.ISectionHeader header = section.AddHeader();
                    header.Height = 18f;
                    // Repeat makes the title appear on every page of a multi-page grid; the chart
                    // headers set it to false.
                    header.Repeat = true;

                    Infragistics.Documents.Reports.Report.Text.IText text = header.AddText(0f, 0f);
                    supportTextPatternDesc.Apply(text);
                    // The title is the object name, " - ", the format description, a space and the
                    // run time formatted by the current culture.
                    text.AddContent(rview.ObjectName + " - " + rview.ReportFormatDesc + " " + rview.RunDateTime.ToString());


                    Infragistics.Documents.Reports.Report.Section.ISectionFooter iFooter = section.AddFooter();
                    iFooter.Height = 18f;
                    // The page number sits 6 down inside an 18-high footer and is centred across
                    // the page width.
                    text = iFooter.AddText(0, 6f);
                    text.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Center);
                    text.AddPageNumber(Infragistics.Documents.Reports.Report.PageNumberFormat.Arabic);

                    foreach (ReportChart reportChart in rview.AllChartViews)
                    {
                        // Each chart gets a new section with its own landscape orientation,
                        // margins of 36, 36, 56 and 56, and page numbering.
                        section = report.AddSection();
                        section.PageOrientation = Infragistics.Documents.Reports.Report.PageOrientation.Landscape;
                        section.PageMargins = new Infragistics.Documents.Reports.Report.Margins(36, 36, 56, 56);
                        section.PageNumbering = new Infragistics.Documents.Reports.Report.Section.PageNumbering();

                        Infragistics.Documents.Reports.Report.Section.ISectionHeader iSecHeader = section.AddHeader();
                        iSecHeader.Height = 18f;
                        text = iSecHeader.AddText(0f, 0f);
                        iSecHeader.Repeat = false;
                        supportTextPatternDesc.Apply(text);
                        // A null caption leaves the header empty, but the header is still added so
                        // the chart's position on the page stays the same.
                        if (reportChart.ChartCaption != null)
                        {
                            text.AddContent(reportChart.ChartCaption);
                        }

                        Infragistics.Documents.Reports.Report.Section.ISectionFooter iSecFooter = section.AddFooter();
                        iSecFooter.Height = 18f;
                        text = iSecFooter.AddText(0, 6f);
                        text.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Center);
                        text.AddPageNumber(Infragistics.Documents.Reports.Report.PageNumberFormat.Arabic);

                        // The drawing area is the page size minus fixed amounts, cast to int. For
                        // a page 792 wide and 612 high, the height is 612 - 82 = 530 and the width
                        // is 792 - 54 - 100 = 638. The render call takes the height before the
                        // width.
                        int page_height = (int)section.PageSize.Height - 82;
                        int page_width = (int)section.PageSize.Width - 54 - 100;
                        ICanvas iCanvas = section.AddCanvas();
                        iCanvas.Paddings = new Paddings(5, 5);
                        // The chart draws itself through a Graphics object obtained from the
                        // canvas, so its output lands inside this section.
                        System.Drawing.Graphics graphics = iCanvas.CreateGraphics();
                        reportChart.theChart.RenderPdfFriendlyGraphics(graphics, page_height, page_width);
                    }
                }
            }

            // Writes the whole document in the requested format; a failure here propagates to the
            // PDF or XPS wrapper.
            report.Publish(this.exportFileName, fileFormat);

            // Reaching this line means nothing threw, so true is returned.
            return b_Success;
        }

        /// <summary>
        /// Exports every view into its own worksheet of one workbook, which is saved only after all
        /// sheets are built. For each view, the handlers are attached, current_rv is set, the grid
        /// is exported and the handlers are detached again. Detaching keeps a view's exporter from
        /// calling back into this helper on later exports. An outline-level error shows a warning
        /// dialog; any other exception is logged. Both cases return false.
        /// </summary>
        private bool ExportToXlsFile(WorkbookFormat excelFileFormat)
        {
            bool b_Success = true;
            Workbook workbook = new Workbook(excelFileFormat);
            try
            {
                foreach (ReportView rview in export_reportviews)
                {
                    // The handlers read current_rv during Export, so it must point at this view
                    // before Export is called.
                    current_rv = rview;
                    rview.ExcelExporter.CellExported += ExcelExporter_CellExported;
                    rview.ExcelExporter.ExportEnding += ExcelExporter_ExportEnding;
                    rview.ExcelExporter.RowExporting += ExcelExporter_RowExporting;
                    // Excel limits sheet names to 31 characters, so the name is cut first. The
                    // replacements swap one character for one character, so they never push the
                    // name back over the limit. For example, "A/B?" becomes "A_B.".
                    string worksheet_name = current_rv.ObjectName + " " + current_rv.ReportFormatDesc;
                    if (worksheet_name.Length > 31)
                    {
                        worksheet_name = worksheet_name.Substring(0, 31);
                    }
                    worksheet_name = worksheet_name.Replace("?", ".").Replace(":", "_").Replace("/", "_").Replace("\\", "_");
                    // The clash check is case-insensitive. On the first matching sheet, the name
                    // gets "(n)" appended, where n is the current sheet count plus one, and it is
                    // trimmed so the total stays at 31. With two sheets already present and a
                    // 31-character name, the suffix is "(3)" and the name is cut to 28 characters
                    // before appending.
                    foreach (Worksheet ws in workbook.Worksheets)
                    {
                        if (string.Equals(worksheet_name, ws.Name, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string number_appender = "(" + (workbook.Worksheets.Count + 1).ToString() + ")";
                            if (worksheet_name.Length + number_appender.Length > 31)
                                worksheet_name = worksheet_name.Substring(0, 31 - number_appender.Length);
                            worksheet_name += number_appender;
                            break;
                        }
                    }

                    Worksheet worksheet = workbook.Worksheets.Add(worksheet_name);
                    // These properties are overwritten on every pass, so the saved workbook
                    // carries the title and subject of the last view. The title is the name, the
                    // format description, the run time and the view index in brackets.
                    workbook.DocumentProperties.Author = "OnTraQ";
                    workbook.DocumentProperties.Title = current_rv.ObjectName + " " + current_rv.ReportFormatDesc + " " + current_rv.RunDateTime + " [" + current_rv.ReportIndex + "]";
                    workbook.DocumentProperties.Subject = current_rv.ObjectName + " " + current_rv.ReportFormatDesc;
                    // While Export runs, RowExporting and CellExported fire for rows and cells,
                    // and ExportEnding fires once at the end to post-format the finished sheet.
                    rview.ExcelExporter.Export(rview.ReportGrid, worksheet);
                    // Detached right after this view's export, so a later export through the same
                    // exporter does not call these handlers with a stale current_rv.
                    rview.ExcelExporter.CellExported -= ExcelExporter_CellExported;
                    rview.ExcelExporter.ExportEnding -= ExcelExporter_ExportEnding;
                    rview.ExcelExporter.RowExporting -= ExcelExporter_RowExporting;
                    
                    // To prevent the out of memory issue for batch scheduled reports, we must
                    // dispose and clean up the report after the exporting finished. 
                    if (this.reportMode == ReportOpenMode.OpenFromScheduler)
                    {
                        // The view is disposed while the enumeration continues. The list itself is
                        // cleared only after the loop, because changing a BindingList during
                        // foreach would invalidate the enumerator.
                        rview.Dispose();
                        GC.Collect();
                    }
                }
                
                if (this.reportMode == ReportOpenMode.OpenFromScheduler)
                {
                    // Clearing and then nulling the list drops the helper's references to the
                    // disposed views; ExportReportViews must be set again before this helper
                    // exports anything else.
                    this.export_reportviews.Clear();
                    this.export_reportviews = null;

                    // to accelerate the releasing of the garbages in memory
                    GC.Collect();
                }
                // The file is written only here, so an exception in any earlier step leaves
                // nothing saved by this call.
                workbook.Save(exportFileName);
            }
            catch (Exception exc)
            {
                // The outline-depth failure is recognised only by the start of the exception
                // message text; any other exception is logged instead.
                if (exc.Message.StartsWith("Outline level must be between 0 and 7"))
                {
                    MessageBox.Show("Excel exporter cannot handle the selected number of organization levels  \n" +
                                    "in combination with the requested Report Detail types.  Please reduce selections  \n" +
                                    "and Display again before attempting another export to excel.", "Excel Export",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    m_oMessageLog.Log("ExportToXlsFile", exc);
                }
                // Both the warned case and the logged case report failure to the caller.
                b_Success = false;
            }
            return (b_Success);

        }

        /// <summary>
        /// Inspects the row written just before the current one. When every cell in it is null or
        /// empty text, the current row index is stepped back one, so the next grid row overwrites
        /// that blank row. For example, if row 5 is blank and the index is 6, the index becomes 5
        /// and the next row is written at 5.
        /// </summary>
        private void ExcelExporter_RowExporting(object sender, RowExportingEventArgs e)
        {
            // from UE: filter out empty band breaks rows
            bool empty = true;
            foreach (WorksheetCell wsc in e.CurrentWorksheet.Rows[e.CurrentRowIndex - 1].Cells)
            {
                // A null cell, a null value and a value whose text is empty all count as empty;
                // the first cell with text ends the scan.
                if (wsc != null && wsc.Value != null && wsc.Value.ToString().Length > 0)
                {
                    empty = false;
                    break;
                }
            }

            if (empty)
            {
                e.CurrentRowIndex--;
            }
        }

    

        /// <summary>
        /// For the four service-level and staffing report types only, a DateTime in the StartDate,
        /// EndDate, StartTime or EndTime column is replaced by text formatted with the grid
        /// column's Format. The sheet then shows the same text as the grid; for instance, a Format
        /// of "HH:mm" stores "14:30". The cell then holds a string, not a date. Column keys are
        /// compared case-sensitively.
        /// </summary>
        private void ExcelExporter_CellExported(object sender, CellExportedEventArgs e)
        {
            if (current_rv.ReportType == CriteriaTypes.ReportType.ServiceLevels ||
                current_rv.ReportType == CriteriaTypes.ReportType.ServiceLevelsByGroup ||
                current_rv.ReportType == CriteriaTypes.ReportType.ServicesStaffing ||
                current_rv.ReportType == CriteriaTypes.ReportType.StaffingByGroup)
            {
                if (e.GridColumn.Key == "StartDate" || e.GridColumn.Key == "EndDate" || e.GridColumn.Key == "StartTime" || e.GridColumn.Key == "EndTime")
                {
                    if (e.Value != null)
                    {
                        // Only an exact boxed DateTime is converted; other values, including
                        // strings, are left as the exporter wrote them.
                        if (e.Value.GetType() == typeof(DateTime))
                        {
                            e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex].Value = ((DateTime)e.Value).ToString(e.GridColumn.Format);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Post-formats a finished worksheet in stages: it recolours the two header rows, writes
        /// group captions into row 0, sizes and rotates the header rows, shifts body values left,
        /// remaps body fills while measuring text, sets column widths, and freezes panes. All of it
        /// runs inside one try, so an error is logged and the sheet keeps whatever formatting was
        /// applied before the failure.
        /// </summary>
        private void ExcelExporter_ExportEnding(object sender, ExcelExportEventArgs e)
        {
            Worksheet worksheet = e.CurrentWorksheet;
            // Holds the widest text per worksheet column, indexed by ColumnIndex, with (32767 + 1)
            // * 2 = 65536 entries. Header columns are seeded with 3 and body cells raise the
            // value.
            int[] midx_cellsizes = new int[(short.MaxValue + 1) * 2];
            try
            {
                // format the first 2 header rows: light gray borders and export fill colors
                foreach (WorksheetRow row in worksheet.Rows)
                {
                    if (row.Index > 1)
                    {
                        break;
                    }
                    foreach (WorksheetCell wsc in row.Cells)
                    {
                        // Every cell in the two header rows gets light gray borders on all four
                        // sides.
                        wsc.CellFormat.TopBorderColorInfo = new WorkbookColorInfo(System.Drawing.Color.LightGray);
                        wsc.CellFormat.BottomBorderColorInfo = new WorkbookColorInfo(System.Drawing.Color.LightGray);
                        wsc.CellFormat.LeftBorderColorInfo = new WorkbookColorInfo(System.Drawing.Color.LightGray);
                        wsc.CellFormat.RightBorderColorInfo = new WorkbookColorInfo(System.Drawing.Color.LightGray);

                        // Only pattern fills are remapped. Each known grid header colour, compared
                        // by RGB alone, becomes a fixed lighter fill; any other pattern colour
                        // becomes white.
                        if (wsc.CellFormat.Fill is CellFillPattern)
                        {
                            System.Drawing.Color backcolor = (wsc.CellFormat.Fill as CellFillPattern).BackgroundColorInfo.Color.Value;
                            if (CompareColorsRGBOnly(backcolor, ReportColors.CallsHeaderColor))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 246, 241, 210));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.TimePerCallHeaderColor))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 205, 255, 204));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.TimeInStateHeaderColor))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 205, 236, 255));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.ServiceLevelsHeaderColor))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 255, 222, 255));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.ActivityHeaderColor))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 255, 222, 222));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.LifeOfCallHeaderColor))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 222, 255, 222));
                            }
                            else
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.White);
                            }
                        }
                    }
                }

                // last_header_column_used counts visible columns seen so far, minus one.
                // last_worksheet_column_used is the first worksheet column of the current group.
                // If group 0 has 2 visible columns, the counter reaches 1 and group 1 starts at
                // column 2. If group 1 then has 3 visible columns, the counter reaches 4 and group
                // 2 starts at column 5.
                int last_worksheet_column_used = 0;
                int last_header_column_used = -1;
                // Only the groups of the first band place captions; deeper bands are not
                // considered.
                UltraGridBand gridBand0 = current_rv.ReportGrid.DisplayLayout.Bands[0];
                for (int igrp = 0; igrp < gridBand0.Groups.Count; igrp++)
                {
                    for (int icol = 0; icol < gridBand0.Groups[igrp].Columns.Count; icol++)
                    {
                        // Only visible columns advance the position, so hidden columns do not push
                        // later captions to the right.
                        if (!gridBand0.Groups[igrp].Columns[icol].Hidden)
                        {
                            last_header_column_used++;
                        }
                    }
                    
                    // Skip the first group unless the report type is "Services Staffing"
                    if (igrp != 0 || current_rv.ReportType == CriteriaTypes.ReportType.ServicesStaffing)
                    {
                        // The caption cell sits at the group's first column in row 0. It is made
                        // bold, bottom-aligned, borderless at the bottom and wrapping, so it reads
                        // as one block with the header cell below it.
                        worksheet.Rows[0].Cells[last_worksheet_column_used].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                        worksheet.Rows[0].Cells[last_worksheet_column_used].CellFormat.VerticalAlignment = VerticalCellAlignment.Bottom;
                        worksheet.Rows[0].Cells[last_worksheet_column_used].CellFormat.BottomBorderStyle = CellBorderLineStyle.None;
                        worksheet.Rows[0].Cells[last_worksheet_column_used].CellFormat.WrapText = ExcelDefaultableBoolean.True;

                        // copy the 2nd row color
                        worksheet.Rows[0].Cells[last_worksheet_column_used].CellFormat.Fill = worksheet.Rows[1].Cells[last_worksheet_column_used].CellFormat.Fill;

                        // If the report type is one of the Tabular reports (2, 90 or 11),
                        //  then enlarge the additional header row
                        if (current_rv.ReportType == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                            current_rv.ReportType == CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport ||
                            current_rv.ReportType == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                        {

                            // Additional header should use 3 times of the regular row height
                            worksheet.Rows[0].Height = worksheet.Rows[0].Cells[last_worksheet_column_used].CellFormat.Font.Height * 3;

                        }

                        // Row 0 gets the group caption while row 1 keeps the exporter's column
                        // headers.
                        worksheet.Rows[0].Cells[last_worksheet_column_used].Value = gridBand0.Groups[igrp].Header.Caption;

                        // The matching row 1 cell is made bold, centred vertically and borderless
                        // at the top, which joins it visually to the caption above.
                        worksheet.Rows[1].Cells[last_worksheet_column_used].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                        worksheet.Rows[1].Cells[last_worksheet_column_used].CellFormat.VerticalAlignment = VerticalCellAlignment.Center;
                        worksheet.Rows[1].Cells[last_worksheet_column_used].CellFormat.TopBorderStyle = CellBorderLineStyle.None;
                        worksheet.Rows[1].Cells[last_worksheet_column_used].CellFormat.WrapText = ExcelDefaultableBoolean.True;
                    }
                 
                    // Adjust the column position
                    last_worksheet_column_used = last_header_column_used + 1;
                }
                // max_time_height starts at 11 and grows to half the longest trimmed header
                // length. A 17-character header gives 8, so the value stays 11; a 30-character
                // header gives 15. max_time_height_header becomes the largest header font height
                // from column 1 onward.
                int max_time_height = 11;
                int max_time_height_header = 0;
                // Scans the row 1 headers left to right and stops at the first empty one, so
                // headers after a gap are not processed.
                foreach (WorksheetCell wsc in worksheet.Rows[1].Cells)
                {
                    if (wsc.Value == null || wsc.Value.ToString() == "")
                    {
                        break;
                    }
                    // Column 0 is excluded from rotation and from the font-height maximum.
                    if (wsc.ColumnIndex > 0)
                    {
                        // for time items rotate the header cell
                        if (current_rv.ReportType == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                            current_rv.ReportType == CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport ||
                            current_rv.ReportType == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                        {
                            // For the three tabular report types, column headers are turned 90
                            // degrees so long names fit narrow columns.
                            wsc.CellFormat.Rotation = 90;
                        }
                        max_time_height_header = Math.Max(max_time_height_header, wsc.CellFormat.Font.Height);
                    }
                    wsc.CellFormat.WrapText = ExcelDefaultableBoolean.True;
                    // Seeds each header column's width at 3 characters; the header text itself is
                    // not counted in the width.
                    midx_cellsizes[wsc.ColumnIndex] = 3;
                    // Newlines become spaces and the text is trimmed before its length feeds
                    // max_time_height, so a wrapped header is measured as one line.
                    wsc.Value = wsc.Value.ToString().Replace("\n", " ").Trim();
                    max_time_height = Math.Max(max_time_height, wsc.Value.ToString().Length / 2); // determine the max_time based on size of the header names
                }

                if (current_rv.ReportType == CriteriaTypes.ReportType.HistoricalAgentPerformanceReport ||
                            current_rv.ReportType == CriteriaTypes.ReportType.HistoricalCiscoCallTypesReport ||
                            current_rv.ReportType == CriteriaTypes.ReportType.HistoricalServiceGroupPerformanceReport)
                {
                    // For the tabular types, the height is max_time_height * font height * 3 / 4.
                    // For example, 11 and 200 give 11 * 200 * 3 / 4 = 1650.
                    worksheet.Rows[1].Height = (max_time_height) * max_time_height_header * 3 / 4;
                }
                else
                {
                    // Other report types double the height of row 2 instead of deriving it from
                    // header lengths.
                    worksheet.Rows[1].Height = worksheet.Rows[2].Height * 2;
                }

                foreach (WorksheetRow row in worksheet.Rows)
                {
                    // Body processing starts at row 3. For the two staffing types, only outlined
                    // rows (level above 0) are shifted; for all other types, every body row is.
                    if (row.Index > 2) // skip first 3 header rows
                    {
                        if (row.OutlineLevel > 0 || (current_rv.ReportType != CriteriaTypes.ReportType.ServicesStaffing && current_rv.ReportType != CriteriaTypes.ReportType.StaffingByGroup))
                        {

                            int iFirstNonEmptyPos = -1;
                            int iLRPos = 0;
                            int iLastCellPos = 0;
                            // Shifted rows are forced visible.
                            row.Hidden = false;

                            // Finds the first column holding text and the last column present in
                            // the row.
                            foreach (WorksheetCell wsc in row.Cells)
                            {
                                if (wsc.Value != null && wsc.Value.ToString() != "" && iFirstNonEmptyPos < 0)
                                {
                                    iFirstNonEmptyPos = wsc.ColumnIndex;
                                }
                                iLastCellPos = wsc.ColumnIndex;
                            }

                            // Nothing moves when the first value is already in column 0 or the row
                            // is entirely empty.
                            if (iFirstNonEmptyPos > 0)
                            {
                                // The shift distance equals the first value's column, so values
                                // move to column 0. For non-staffing types, a value that parses as
                                // a date or time, or starts with "Week: ", moves one column less
                                // and lands in column 1. A value at column 3 moves to column 0,
                                // but a date at column 3 moves to column 1.
                                iLRPos = iFirstNonEmptyPos;
                                if (current_rv.ReportType != CriteriaTypes.ReportType.ServicesStaffing && current_rv.ReportType != CriteriaTypes.ReportType.StaffingByGroup)
                                {
                                    // do not left justify non-numeric items
                                    if (IsDateOrTime(row.Cells[iFirstNonEmptyPos].Value)
                                        || row.Cells[iFirstNonEmptyPos].Value.ToString().StartsWith("Week: "))
                                    {
                                        iLRPos = iFirstNonEmptyPos - 1;
                                    }
                                }

                                // move columns left or right
                                for (int iColumnIndex = iFirstNonEmptyPos; iLRPos > 0 && iColumnIndex <= iLastCellPos; iColumnIndex++)
                                {
                                    row.Cells[iColumnIndex - iLRPos].Value = row.Cells[iColumnIndex].Value;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Alignment = row.Cells[iColumnIndex].CellFormat.Alignment;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.BottomBorderColorInfo = row.Cells[iColumnIndex].CellFormat.BottomBorderColorInfo;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.BottomBorderStyle = row.Cells[iColumnIndex].CellFormat.BottomBorderStyle;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.LeftBorderColorInfo = row.Cells[iColumnIndex].CellFormat.LeftBorderColorInfo;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.LeftBorderStyle = row.Cells[iColumnIndex].CellFormat.LeftBorderStyle;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.RightBorderColorInfo = row.Cells[iColumnIndex].CellFormat.RightBorderColorInfo;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.RightBorderStyle = row.Cells[iColumnIndex].CellFormat.RightBorderStyle;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.TopBorderColorInfo = row.Cells[iColumnIndex].CellFormat.TopBorderColorInfo;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.TopBorderStyle = row.Cells[iColumnIndex].CellFormat.TopBorderStyle;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Fill = row.Cells[iColumnIndex].CellFormat.Fill;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.FormatString = row.Cells[iColumnIndex].CellFormat.FormatString;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Indent = row.Cells[iColumnIndex].CellFormat.Indent;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.VerticalAlignment = row.Cells[iColumnIndex].CellFormat.VerticalAlignment;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.WrapText = row.Cells[iColumnIndex].CellFormat.WrapText;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Font.Bold = row.Cells[iColumnIndex].CellFormat.Font.Bold;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Font.ColorInfo = row.Cells[iColumnIndex].CellFormat.Font.ColorInfo;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Font.Height = row.Cells[iColumnIndex].CellFormat.Font.Height;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Font.Italic = row.Cells[iColumnIndex].CellFormat.Font.Italic;
                                    row.Cells[iColumnIndex - iLRPos].CellFormat.Font.Name = row.Cells[iColumnIndex].CellFormat.Font.Name;

                                    // Each source cell has its value and fill cleared after
                                    // copying; its borders and font stay as they were.
                                    row.Cells[iColumnIndex].Value = string.Empty;
                                    row.Cells[iColumnIndex].CellFormat.Fill = CellFill.NoColor;
                                }
                            }
                           
                            if (row.Index > 2)
                            {
                                // The first column is indented by the row's outline level, so a
                                // level-2 row gets indent 2 and the hierarchy stays visible after
                                // the shift.
                                row.Cells[0].CellFormat.Indent = row.OutlineLevel;
                            }
                        }
                    }

                    // From row 2 onward, body fills are remapped and text widths measured; this
                    // runs after shifting, so widths reflect final positions.
                    if (row.Index >= 2) // return back to second-row-bodies
                    {
                        foreach (WorksheetCell wsc in row.Cells)
                        {
                            // A cell without a pattern fill counts as white, matches none of the
                            // mappings below, and keeps its fill.
                            System.Drawing.Color backcolor = System.Drawing.Color.White;
                            if (wsc.CellFormat.Fill is CellFillPattern)
                            {
                                backcolor = (wsc.CellFormat.Fill as CellFillPattern).BackgroundColorInfo.Color.Value;
                            }

                            if (CompareColorsRGBOnly(backcolor, ReportColors.MONTH_WEEK_OR_HOUR_BACKCOLOR_GRAY))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 236, 236, 236));
                            }
                            else if (backcolor.R == 189 && backcolor.G == 183 && backcolor.B == 107) // special case for total row
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 232, 230, 203));
                            }

                            else if (CompareColorsRGBOnly(backcolor, ReportColors.LEVEL1_BACKCOLOR_BROWN))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 232, 230, 203));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.LEVEL2_BACKCOLOR_BLUE))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 226, 226, 255));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.LEVEL3_BACKCOLOR_ORANGE))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 255, 242, 217));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.LEVEL4_BACKCOLOR_GREEN))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 217, 236, 217));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.LEVEL5_BACKCOLOR_RED))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 255, 226, 226));
                            }
                            else if (CompareColorsRGBOnly(backcolor, ReportColors.LEVEL6_BACKCOLOR_YELLOW))
                            {
                                wsc.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.FromArgb(255, 255, 255, 217));
                            }

                            if (wsc.Value != null)
                            {
                                // The measured width is the text length plus the cell's indent;
                                // for example, "Total" with indent 2 measures 7.
                                midx_cellsizes[wsc.ColumnIndex] = Math.Max(midx_cellsizes[wsc.ColumnIndex], wsc.Value.ToString().Length + wsc.CellFormat.Indent);
                            }
                        }
                    }
                }

                // set minimum column widths

                foreach (WorksheetColumn col in worksheet.Columns)
                {
                    // The width is (size * 256 + 512) * max_time_height_header / 165, in integer
                    // maths. For size 10 and font height 200, that is 3072 * 200 / 165 = 3723.
                    col.Width = (midx_cellsizes[col.Index] * 256 + 512) * max_time_height_header / 165; // excel column width is in units of 1/256 of a character width
                }

                // The two header rows stay frozen while scrolling. For non-staffing types, the two
                // leftmost columns are frozen as well.
                worksheet.DisplayOptions.PanesAreFrozen = true;
                worksheet.DisplayOptions.FrozenPaneSettings.FrozenRows = 2;

                if (current_rv.ReportType != CriteriaTypes.ReportType.ServicesStaffing && current_rv.ReportType != CriteriaTypes.ReportType.StaffingByGroup)
                {
                    worksheet.DisplayOptions.FrozenPaneSettings.FrozenColumns = 2;
                }
            }
            catch (Exception exc)
            {
                // Logged here and not rethrown, so ExportToXlsFile still saves the workbook after
                // a formatting failure.
                m_oMessageLog.Log("ExcelExporter_EndExport", "Excel Export error", exc);
            }

        }

        /// <summary>
        /// Compares only R, G and B. Color.Equals would also compare alpha and named-colour
        /// identity, so a named colour and the same ARGB value would not count as equal under
        /// Equals.
        /// </summary>
        private bool CompareColorsRGBOnly(System.Drawing.Color color1, System.Drawing.Color color2)
        {
            return color1.R == color2.R && color1.G == color2.G && color1.B == color2.B;
        }

        /// <summary>
        /// Returns true when the value's text parses with DateTime.Parse under the current culture.
        /// It returns false for null or when parsing throws.
        /// </summary>
        private bool IsDateOrTime(object inValue)
        {
            bool result = false;
            try
            {
                if (inValue != null)
                {
                    DateTime.Parse(inValue.ToString());
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        #endregion Methods
    }
}
