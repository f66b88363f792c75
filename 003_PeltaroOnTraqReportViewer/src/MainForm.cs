/*
 * Hosts report runs as dockable MDI panes and lets the user open, print, export, restyle and close
 * them. A report comes either from an .otr file, where each /ReportPack/ReportRun element becomes
 * its own ReportView, or from launch values held on Program. Either way it is wrapped by
 * createView in an UltraDockManager pane. Charts arrive later through each ReportView's
 * ChartViewCreated event. The two BindingLists all_reportviews and all_chartviews are kept in step
 * with those panes: entries are added when a pane is built and pruned by the PaneDeactivate
 * handler once a pane is closed. ActiveDockableControlPane, set on every PaneActivate, is the pane
 * that "active only" print and export and report renaming act on, and caught exceptions are
 * funnelled to GenerateMessage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Security;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

// Infragistics namespaces
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

// Peltaro namespaces
using Peltaro.OnTraqReportViewer.Views;
using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes.CriteriaTypes;
using static Peltaro.OnTraqReportViewer.Common.XMLReportNameTables;

namespace Peltaro.OnTraqReportViewer
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
        protected bool bTestingWithDummyXML = false;
		/// <summary>
		/// Sink for GenerateMessage: every caught exception is logged here with the method name,
		/// time, message and stack trace.
		/// </summary>
		private DrameTix.TraceMessageLog m_oMessageLog = new DrameTix.TraceMessageLog("OnTraQReportViewerLog");

		/// <summary>
		/// Shown only while the constructor loads the launch report, then closed.
		/// </summary>
		protected Views.Splash m_splash_form;
		/// <summary>
		/// Starts as Program.ReportOpenMode and becomes OpenFromDialogMode once the user opens a
		/// file from the menu or a report's context menu. It is passed to each later ReportView
		/// built by OpenReportViewWithOTClient and to ExportHelper.
		/// </summary>
		protected ReportOpenMode m_report_open_mode;
        protected Views.ReportView m_oReportTabView;

        /// <summary>
        /// Every ReportView handed to OpenView, in open order. Reports are matched by ReportName
        /// when their pane closes, and the font menu walks this list.
        /// </summary>
        protected BindingList<Views.ReportView> all_reportviews = new BindingList<ReportView>();
        /// <summary>
        /// Every chart passed to createChartView. Removal always matches on ChartViewKey, whether
        /// from DeactivateChartPane, a report's close or a template refresh.
        /// </summary>
        protected BindingList<Views.ReportChart> all_chartviews = new BindingList<ReportChart>();

        /// <summary>
        /// Last pane reported by PaneActivate; null until the first activation, and nothing here
        /// resets it when that pane closes. The active-only print and export lists and
        /// ChangeReportName read it.
        /// </summary>
        protected DockableControlPane ActiveDockableControlPane;

        protected XPathDocument opened_otr_XPathDocument;
        /// <summary>
        /// Created on the first file open and then shared by every ReportView opened from a file.
        /// </summary>
        protected ReportHeaderNameTable header_nametable;

        /// <summary>
        /// Created on the first launch-value open and then shared by every ReportView built that
        /// way.
        /// </summary>
        protected ReportFormatNameTable format_nametable;
        /// <summary>
        /// Indexes into imageList for tab icons: OpenView uses 0 for report tabs, and index 2 is
        /// the image keyed "chart.bmp".
        /// </summary>
        protected const int imageHistPerformance = 0;

        protected const int imageChart = 2;
        /// <summary>
        /// True only while RemoveChartsForTemplateRefresh closes panes, so that the PaneDeactivate
        /// handler leaves the lists to that method instead of pruning them a second time.
        /// </summary>
        protected bool bByPassDeactivatePane = false;

		/// <summary>
		/// Data holders built on the first open by either open method, using the fixed system type
		/// and an empty custom field list. The same instances are then passed to every ReportView
		/// constructed later, so all views share them.
		/// </summary>
		private AgentPerfData m_agent_perf_data;
		private SGPerfData m_sg_perf_data;
		private AgentOrSGActivityData m_agent_activity_data;
		private AgentOrSGActivityData m_sg_activity_data;
        private AgentOrSGLifeOfCallData m_life_of_call_data;
        private CiscoCallTypesPerfData m_cisco_call_types_data;

        /// <summary>
        /// Null until one of the font menu items is clicked; ChangeFontSizeOnHistoricalRptView
        /// copies its name, size and bold style into each grid.
        /// </summary>
        protected Font m_oFontSelected;
        protected enum FontSizes { Small, Medium, Large };
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private MenuStrip mnuMainStrip;
        private ToolStrip tlbMainStrip;
        private ToolStripMenuItem fileToolStripMenuItem1;
        private ToolStripMenuItem logonToolStripMenuItem1;
        private ToolStripMenuItem openToolStripMenuItem1;
        private ToolStripMenuItem printToolStripMenuItem1;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem actionsToolStripMenuItem1;
        private ToolStripMenuItem exportToolStripMenuItem1;
        private ToolStripButton btnPrint;
        private ToolStripButton btnExport;
        private ToolStripStatusLabel lblStatusBar;
        protected StatusStrip objStatusStrip;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager;
        private Infragistics.Win.UltraWinDock.AutoHideControl _MainFormAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaRight;
		private System.Windows.Forms.ImageList imageList;
        private SaveFileDialog exportDlg;
        private OpenFileDialog openDlg;
        private PrintDialog printDlg;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutOnTraQReportViewerToolStripMenuItem1;
        private ToolStripMenuItem onTraQReportViewerHelpToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem1;
        private ToolStripMenuItem smallFontToolStripMenuItem;
        private ToolStripMenuItem mediumFontToolStripMenuItem;
        private ToolStripMenuItem largeFontToolStripMenuItem;

		/// <summary>
		/// Builds the controls, shows the splash, styles the tabs, hooks pane deactivation, opens
		/// the launch report and closes the splash. Any exception on the way is reported by
		/// GenerateMessage with a message box, and the form is still constructed.
		/// </summary>
		public MainForm()
		{
            InitializeComponent();
			try
			{
                m_splash_form = new Splash();

                m_splash_form.Show();
                m_splash_form.LabelText = "Loading Report Request.   Please wait...";
                // Forces the splash to paint now, because the rest of the constructor runs before
                // the message loop gets a chance to paint it.
                m_splash_form.Refresh();


                // Disable all menu items until tree retrieved
                this.logonToolStripMenuItem1.Enabled = false;
                this.exportToolStripMenuItem1.Enabled = true;

                // The same style call is repeated after each pane activation, deactivation and
                // open below.
                this.SetStyle(ControlStyles.StandardClick, true);

                // TabsFirst: Show tabs first, then a list of unpinned dockable windows.
                // This is the default setting.
                // 
                this.ultraTabbedMdiManager.TabSettings.ActiveTabAppearance = this.ultraTabbedMdiManager.TabSettings.HotTrackTabAppearance;
                // All three tab states are given the one hot-track appearance object, so active,
                // selected and plain tabs look the same and a change to it shows on all of them.
                this.ultraTabbedMdiManager.TabSettings.SelectedTabAppearance = this.ultraTabbedMdiManager.TabSettings.HotTrackTabAppearance;
                this.ultraTabbedMdiManager.TabSettings.TabAppearance = this.ultraTabbedMdiManager.TabSettings.HotTrackTabAppearance;

                // Hooked here in code while PaneActivate and BeforePaneButtonClick are wired in
                // InitializeComponent; this handler is what prunes the view lists when a pane
                // closes.
                this.ultraDockManager.PaneDeactivate += new ControlPaneEventHandler(ultraDockManager_PaneDeactivate);

                // Opens the report this process was launched for before the splash closes.
                InitializeReportViewer();

                SuspendLayout();
                // Close splash form
                m_splash_form.Close();
                ResumeLayout(false);

			}
			catch (Exception oException)
			{
				GenerateMessage("MainForm ctor", oException, false);
			}
		}

        /// <summary>
        /// Picks the first report from how the process was launched: a standalone launch opens
        /// every run in Program.OtrFilePath, and an OTClient launch builds one report from
        /// Program's values. Any other mode opens nothing, leaving the window empty.
        /// </summary>
        private void InitializeReportViewer()
        {
            m_report_open_mode = Program.ReportOpenMode;

            switch(m_report_open_mode)
            {
                case ReportOpenMode.OpenFromStandaloneLaunch:
                    OpenReportViewsFromOtrFile(Program.OtrFilePath);
                    break;
                    
                case ReportOpenMode.OpenFromOTClient:
                    OpenReportViewWithOTClient();
                    break;
            }                  
        }

        #region Methods

        // Helper methods
        //-----------------------------

        protected DockAreaPane createView(Control view, string viewKey, string caption, string tab, string toolTip, int tabImageIndex, 
            int repIndex, bool bFloat)
        {
            // Wraps view in a DockableControlPane inside its own DockAreaPane keyed by viewKey,
            // sized to the view, with tab text, tooltip and image, and flagged as an MDI child of
            // this form. The area is registered but not shown: the caller must Show and Activate
            // it. Any failure is reported and returns null.
            try
            {
            	DockAreaPane dap;
				if (bFloat)
				{
					dap = new DockAreaPane(DockedLocation.Floating, viewKey);
				}
				else
				{
					dap = new DockAreaPane(DockedLocation.DockedRight, viewKey);
				}

				DockableControlPane dpLeft = new DockableControlPane(viewKey, caption);
				dpLeft.Control = view;

				dpLeft.Size = view.Size;

				// Set the text that appears on the tab.
				//
				dpLeft.TextTab = tab;
				dpLeft.ToolTipCaption = toolTip;
				dpLeft.ToolTipTab = toolTip;

                // tabImageIndex must be a valid imageList index; an out-of-range value throws, and
                // the outer catch then returns null.
                dpLeft.Settings.TabAppearance.Image = this.imageList.Images[tabImageIndex];

                dpLeft.IsMdiChild = true;
                
                dap.Panes.AddRange(new DockablePaneBase[] { dpLeft });

				// To size and locate the pane, we will size and locate the DockAreaPanes
				// themselves, rather than the panes that they contain. 
				//
				dap.Size = view.Size;

				if (bFloat)
				{
					// Each floating pane is offset 20 pixels right and down per index, so repIndex
					// 2 places it at (60, 120) and overlapping panes stay visible.
					dap.FloatingLocation = new Point(20 + repIndex * 20, 80 + repIndex * 20);
				}

				// Using code... the following line:
				// 1) Adds the specified DockAreaPanes to the DockAreas collection,
				//    which indicates to the UltraDockManager that those panes are
				//    floating ones.
				// 2) Docks all of the other DockableControlPanes in the UltraDockManager
				//    based on their respective DockedLocation settings.
				//
				// The DockAreaPanes specified here are docked to the right rather
				// than at the top in order to force the UltraDockManager to "auto-dock"
				// the other panes (by proximity) rather than just dropping the first
				// one at the location of the UltraDockManager's HostControl.
				//
                try
                {
                    this.ultraDockManager.DockAreas.AddRange(new DockAreaPane[] { dap });
                }
                catch (Exception oException)
                {
                    // Reopening a report with an existing ReportName collides on the key, detected
                    // by exact message text. Both keys get " reran: " plus the current time and
                    // are added again. A second collision within the same clock second throws
                    // again and is caught by the outer handler.
                    if (oException.Message == "Key already exists\r\nParameter name: Key")
                    {
                        dap.Key = dap.Key + " reran: " + System.DateTime.Now.ToString();
                        dpLeft.Key = dpLeft.Key + " reran: " + System.DateTime.Now.ToString();

                        this.ultraDockManager.DockAreas.AddRange(new DockAreaPane[] { dap });
                    }
                    else
                    {
                        GenerateMessage("createView", oException, false);
                        return null;
                    }
                }
			    return dap;
            }
            catch (Exception oException)
            {
                GenerateMessage("createView", oException, false);
                return null;
            }
		}

        /// <summary>
        /// Creates chart view and adds it to main form dockable pane collection.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="viewKey"></param>
        /// <param name="caption"></param>
        /// <param name="tab"></param>
        /// <param name="toolTip"></param>
        /// <param name="tabImageIndex"></param>
        /// <param name="screenPoint"></param>
        /// <param name="chartIndex"></param>
        /// <param name="bFloat"></param>
        public void createChartView(Control view, string viewKey, string caption, string tab, string toolTip, int tabImageIndex, 
            Point screenPoint, int chartIndex, bool bFloat)
        {
            // Handler for ReportView.ChartViewCreated; view must be a ReportChart, since it is
            // cast without a check.
            if(view == null)
            {
                return;
            }

            // The chart is listed before its pane is built, so it stays in all_chartviews even if
            // the pane cannot be created.
            this.all_chartviews.Add((ReportChart)view);
            ((ReportChart)view).ChartCaption = caption;
		
			try
		    {
			    DockAreaPane dap;
				if (bFloat)
				{
					dap = new DockAreaPane(DockedLocation.Floating, viewKey);
				}
				else
				{
					dap = new DockAreaPane(DockedLocation.DockedRight, viewKey);
				}

				DockableControlPane dpLeft = new DockableControlPane(viewKey, caption);

				dpLeft.Control = view;

				dpLeft.Size = view.Size;

				// Set the text that appears on the tab.
				//
				dpLeft.TextTab = tab;
				dpLeft.ToolTipCaption = toolTip;
				dpLeft.ToolTipTab = toolTip;

                dpLeft.Settings.TabAppearance.Image = this.imageList.Images[tabImageIndex];

                dpLeft.IsMdiChild = true;

                dap.Panes.AddRange(new DockablePaneBase[] { dpLeft });

				// To size and locate the pane, we will size and locate the DockAreaPanes
				// themselves, rather than the panes that they contain. 
				//
				dap.Size = view.Size;

				if (bFloat)
				{
					// Same diagonal cascade as report panes, for example chartIndex 3 gives (80,
					// 140); screenPoint takes no part in placement.
					dap.FloatingLocation = new Point(20 + chartIndex * 20, 80 + chartIndex * 20);
				}

				// Using code... the following line:
				// 1) Adds the specified DockAreaPanes to the DockAreas collection,
				//    which indicates to the UltraDockManager that those panes are
				//    floating ones.
				// 2) Docks all of the other DockableControlPanes in the UltraDockManager
				//    based on their respective DockedLocation settings.
				//
				// The DockAreaPanes specified here are docked to the right rather
				// than at the top in order to force the UltraDockManager to "auto-dock"
				// the other panes (by proximity) rather than just dropping the first
				// one at the location of the UltraDockManager's HostControl.
				//
				try
				{
				    this.ultraDockManager.DockAreas.AddRange(new DockAreaPane[] { dap });
				}
                catch (Exception oException)
                {
                    // Same key-collision retry as createView, but any other failure is only
                    // reported and the area is still shown below.
                    if (oException.Message == "Key already exists\r\nParameter name: Key")
                    {
                        dap.Key = dap.Key + " reran: " + System.DateTime.Now.ToString();
                        dpLeft.Key = dpLeft.Key + " reran: " + System.DateTime.Now.ToString();

                        this.ultraDockManager.DockAreas.AddRange(new DockAreaPane[] { dap });
                    }
                    else
                    {
                        GenerateMessage("createChartView", oException, false);
                    }
				}

                // Activating the new area makes the chart the active pane, so the PaneActivate
                // handler records it in ActiveDockableControlPane.
                dap.Show();
                dap.Activate();
            }
            catch (Exception oException)
            {
                GenerateMessage("createChartView", oException, false);
            }
        }

        /// <summary>
        /// Only the Close button is examined, and it acts on the manager's ActivePane. Closing a
        /// report that owns charts asks first, and answering No cancels the close; the charts
        /// themselves are closed later by the PaneDeactivate handler.
        /// </summary>
        private void ultraDockManager_BeforePaneButtonClick(object sender, CancelablePaneButtonEventArgs e)
        {
            if (e.Button == PaneButton.Close)
            {
                DockableControlPane dcpActivePane = ((UltraDockManager)sender).ActivePane;
                // If this is a report view and has charts, then they will be closed because we're closing the report
                if (dcpActivePane.Control is ReportView && ((ReportView)dcpActivePane.Control).AllChartViews.Count > 0)
                {
                    if (MessageBox.Show("By closing this report, you are closing all of its charts.\nAre you sure you want to close this pane?", 
                                        "Closing Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==
                        DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the deactivated pane is now Closed. A closed report closes each of its
        /// chart panes and drops those charts and the report from the lists. A closed chart is
        /// removed through DeactivateChartPane, which then searches every report for it.
        /// </summary>
        private void ultraDockManager_PaneDeactivate(object sender, ControlPaneEventArgs e)
        {
            if (this.bByPassDeactivatePane == true)
            {
                return;
            }

            if(e.Pane.Control is ReportView)
            {
                UltraDockManager docMgr = (UltraDockManager) sender;
                ReportView arv = (ReportView)e.Pane.Control;
                DockableControlPane dacp = e.Pane;
                if(dacp.Closed)
                {
                    // The lists are copied to arrays because Remove is called on them inside these
                    // loops, and changing a BindingList while a foreach walks it throws.
                    ReportView[] rvRemainingList = new ReportView[this.all_reportviews.Count];
                    this.all_reportviews.CopyTo(rvRemainingList, 0);

                    ReportChart[] rcRemainingList = new ReportChart[this.all_chartviews.Count];
                    this.all_chartviews.CopyTo(rcRemainingList, 0);

                    foreach (ReportView rv in rvRemainingList)
                    {
                        // Reports are matched by ReportName and only the first match is handled,
                        // because of the break below.
                        if(rv.ReportName == arv.ReportName)
                        {
                            // This report is being closed, close all associated charts first
                            for(int i = 0; i < rv.AllChartViews.Count; i++)
                            {
                                // Each chart's pane is looked up from its control and closed only
                                // if it is still open.
                                DockableControlPane dcpChartPane = docMgr.PaneFromControl(rv.AllChartViews[i]);

                                // close this dockable pane
                                if (dcpChartPane.Closed == false)
                                    dcpChartPane.Close();

                                // remove this chart from master list
                                foreach (ReportChart rc in rcRemainingList)
                                {
                                    if (rc.ChartViewKey == rv.AllChartViews[i].ChartViewKey)
                                    {
                                        this.all_chartviews.Remove(rc);
                                        break;
                                    }
                                }
                            }

                            // remove this report from master list
                            this.all_reportviews.Remove(rv);
                            break;
                        }
                    }
                }
            }
            else if(e.Pane.Control is ReportChart)
            {
                UltraDockManager docMgr = (UltraDockManager)sender;
                ReportChart arc = (ReportChart)e.Pane.Control;
                DockableControlPane dacp = e.Pane;
                if(dacp.Closed)
                {
                    // Passing a null report makes DeactivateChartPane look through every open
                    // report for the chart.
                    this.DeactivateChartPane(dacp, arc, null);
                }
            }

            this.SetStyle(ControlStyles.StandardClick, true);
        }

        /// <summary>
        /// Removes closed chart from the list and the containing report
        /// </summary>
        /// <param name="dacp"></param>
        /// <param name="rc">chart to remove</param>
        /// <param name="rv">report containing the chart</param>
        private void DeactivateChartPane(DockableControlPane dacp, ReportChart rc, ReportView rv)
        {
            // remove this chart from master list
            ReportChart[] rcRemainingList = new ReportChart[this.all_chartviews.Count];
            // Snapshot of the master list, taken before the removal below; the null-report search
            // further down still reads it.
            this.all_chartviews.CopyTo(rcRemainingList, 0);
            foreach (ReportChart rcListed in rcRemainingList )
            {
                // First entry with the same ChartViewKey is removed, so a duplicate key would
                // leave later entries listed.
                if (rcListed.ChartViewKey == rc.ChartViewKey)
                {
                    this.all_chartviews.Remove(rcListed);
                    break;
                }
            }

            // remove this chart from report chart lists
            if (rv == null)
            {
                // Special report also needs check
                ReportView[] rvRemainingList = new ReportView[this.all_reportviews.Count];
                // For each open report, the chart is looked up in the snapshot and removed from
                // that report's AllChartViews. Only the report that really held it gets a true
                // Remove and a lower LastChartIndexUsed. For example, with reports A and B where B
                // holds the chart, A is unchanged and B's index goes from 3 to 2.
                this.all_reportviews.CopyTo(rvRemainingList, 0);

                foreach (ReportView rvOpen in rvRemainingList)
                {
                    foreach (ReportChart rcListed in rcRemainingList)
                    {
                        if (rcListed.ChartViewKey == rc.ChartViewKey)
                        {
                            if (rvOpen.AllChartViews.Remove(rcListed))
                                rvOpen.LastChartIndexUsed--;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With a known owning report, only that report's chart list is searched, and it
                // loses one from LastChartIndexUsed on a match.
                ReportChart[] rcRemainingReportList = new ReportChart[rv.AllChartViews.Count - 1];
                rv.AllChartViews.CopyTo(rcRemainingReportList, 0);

                foreach (ReportChart rcListed in rcRemainingReportList)
                {
                    if (rcListed.ChartViewKey == rc.ChartViewKey)
                    {
                        rv.AllChartViews.Remove(rcListed);
                        rv.LastChartIndexUsed--;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the panes of the report's charts that came from its template (the report reloads
        /// those from the template) and drops them from both lists; charts made since stay, to be
        /// saved. Deactivate cleanup is bypassed meanwhile, since the lists are cleaned here.
        /// </summary>
        private void RemoveChartsForTemplateRefresh(ReportView rv)
        {
            // The bypass is set before any pane is closed, and the finally block clears it even if
            // a Close throws, so deactivation pruning resumes afterwards.
            this.bByPassDeactivatePane = true;
            try
            {
                // Iterates a copy because each template chart is removed from rv.AllChartViews
                // inside the loop.
                ReportChart[] rcReportList = rv.AllChartViews.ToArray();
                foreach (ReportChart rc in rcReportList)
                {
                    // Charts the user created after opening keep their panes and list entries;
                    // only template charts are dropped.
                    if (rc.ChartCreateType != ChartCreationType.CreatedFromTemplate)
                        continue;
                    DockableControlPane dcpChartPane = this.ultraDockManager.PaneFromControl(rc);
                    // A template chart that has no pane, or whose pane is already closed, is only
                    // removed from the lists.
                    if (dcpChartPane != null && dcpChartPane.Closed == false)
                        dcpChartPane.Close();

                    this.all_chartviews.Remove(rc);
                    rv.AllChartViews.Remove(rc);
                    // One decrement per removed chart: three template charts with
                    // LastChartIndexUsed at 5 leave it at 2.
                    rv.LastChartIndexUsed--;
                }
            }
            finally
            {
                this.bByPassDeactivatePane = false;
            }
        }

        /// <summary>
        /// Activates the dock area that holds the report's pane.
        /// </summary>
        private void SetFocusToReportView(ReportView rv)
        {
            // Compares the first pane of each dock area with rv by reference and activates the
            // first area that matches; if none matches, nothing happens.
            foreach (DockAreaPane dap in this.ultraDockManager.DockAreas)
            {
                if (dap.Panes.Count > 0 && ((DockableControlPane)dap.Panes.GetItem(0)).Control == rv)
                {
                    dap.Activate();
                    break;
                }
            }
        }

        /// <summary>
        /// Logs the exception, shows a box with message and stack trace unless
        /// bShowMessagesOnStatusBarOnly is true, and always points the status bar at the log folder
        /// under common application data. Every call in this class passes false, so a box is shown
        /// each time.
        /// </summary>
        public void GenerateMessage(string MethodName, Exception oExceptionObject, bool bShowMessagesOnStatusBarOnly)
        {            
            // Log every exception caught.
            m_oMessageLog.Log(MethodName, DateTime.Now,
                              "Report Viewer Exception - \n\nMessage: " + oExceptionObject.Message +
                              "\n\nStack Trace: " + oExceptionObject.StackTrace);

            if (bShowMessagesOnStatusBarOnly == false)
            {
                // Continue to show it for now. At the end of the day we may choose
                // to disable the message box.
                MessageBox.Show("Report Viewer Exception - \n\nMessage: " + oExceptionObject.Message +
                                "\n\nStack Trace: " + oExceptionObject.StackTrace);
            }

            this.lblStatusBar.Text = "Report Viewer Exception - Please check exception log at: " +
                                     System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "OnTraQ");
        }

        /// <summary>
        /// Dispatches on the item's Name, so the toolbar buttons must keep the names btnPrint and
        /// btnExport; an unmatched name does nothing.
        /// </summary>
        private void tlbMainStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnPrint":
                        SetupForPrint();
                        break;

                    case "btnExport":
                        SetupForExportReport();
                        break;
                }
            }
            catch (Exception oException)
            {
                GenerateMessage("tlbMainStrip_ItemClicked", oException, false);
            }
        }

        /// <summary>
        /// Counts open reports and charts. With none it says so; with one it prints only the active
        /// pane; with several it asks whether to print all (Yes), only the active pane (No) or
        /// nothing (Cancel). For example, 2 reports and 1 chart give 3 and so ask. One print dialog
        /// then serves every report grid and chart that is listed.
        /// </summary>
        private void SetupForPrint()
        {
            bool bActiveOnly = true;
            BindingList<ReportView> reportviews_print_list = null;
            BindingList<ReportChart> chartviews_print_list = null;
            bool bContinue = true;

            int iNbrViewsAndCharts = 0;

            if (this.all_reportviews != null)
            {
                iNbrViewsAndCharts = this.all_reportviews.Count;
            }

            if (this.all_chartviews != null)
            {
                iNbrViewsAndCharts += this.all_chartviews.Count;
            }

            if (iNbrViewsAndCharts == 0)
            {
                MessageBox.Show("No reports or charts to print.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bContinue = false;
            }
            else if (iNbrViewsAndCharts == 1)
            {
                // With a single item, the active pane is what decides what prints.
                bActiveOnly = true;
            }
            else
            {
                DialogResult result = MessageBox.Show("Would you like to print all open reports and charts?\nWarning - If you answer No, only the active report or chart will be printed.", "Print", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    bActiveOnly = true;
                }
                else if (result == DialogResult.Yes)
                {
                    bActiveOnly = false;
                }
                else
                {
                    bContinue = false;
                }
            }

            if(bContinue == true)
            {
                if (this.all_reportviews != null && this.all_reportviews.Count > 0)
                {
                    reportviews_print_list = BuildReportViewPrintList(bActiveOnly);
                }

                if (this.all_chartviews != null && this.all_chartviews.Count > 0)
                {
                    chartviews_print_list = BuildChartViewPrintList(bActiveOnly);
                }
            }

            if (bContinue == true)
            {
                // In active-only mode this catches an active pane that is neither a report nor a
                // chart, which leaves both lists empty.
                if ((reportviews_print_list == null || reportviews_print_list.Count == 0) &&
                    (chartviews_print_list == null || chartviews_print_list.Count == 0))
                {
                    MessageBox.Show("No reports or charts to print.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bContinue = false;
                    return;
                }

                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    if (reportviews_print_list != null)
                    {
                        foreach (ReportView rv in reportviews_print_list)
                        {
                            rv.PrinterName = printDlg.PrinterSettings.PrinterName;

                            rv.ReportGrid.Print();
                        }
                    }

                    if (chartviews_print_list != null)
                    {
                        foreach (ReportChart rc in chartviews_print_list)
                        {
                            rc.PrinterName = printDlg.PrinterSettings.PrinterName;
                            // Each chart prints landscape through fresh settings objects, carrying
                            // only the chosen printer name from the dialog, not its other choices.
                            System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                            printerSettings.PrinterName = rc.PrinterName;

                            System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
                            pageSettings.Landscape = true;

                            rc.theChart.PrintChart(printerSettings, pageSettings);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only reports are counted. With exactly one, the "all" path is used, so it is found by
        /// scanning the dock areas whether or not it is active. With several, the user chooses all,
        /// active only, or cancel; with none, a message is shown.
        /// </summary>
        private void SetupForExportReport()
        {
            bool bActiveOnly = true;
            BindingList<ReportView> reportviews_export_list = null;
            bool bContinue = true;

            if (this.all_reportviews != null)
            {
                if (this.all_reportviews.Count > 0)
                {
                    if (this.all_reportviews.Count == 1)
                    {
                        bActiveOnly = false;
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Would you like to export all reports with their charts?\nWarning - If you answer No, only the active report and charts will be exported.", "Export", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        if (result == DialogResult.No)
                        {
                            bActiveOnly = true;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            bActiveOnly = false;
                        }
                        else
                        {
                            bContinue = false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No reports to export.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bContinue = false;
                }
            }

            if(bContinue == true)
            {
                reportviews_export_list = BuildExportList(bActiveOnly);

                // An empty list means active-only mode met an active pane that holds no
                // ReportView, for example a chart.
                if (reportviews_export_list.Count > 0)
                {
                    if (reportviews_export_list.Count == 1)
                    {
                        foreach (ReportView rv in reportviews_export_list)
                        {
                            // The default name for a single report is object name, format
                            // description and run time, joined by underscores. Colons are removed
                            // from the object name, and colons and slashes from the time, whose
                            // spaces become underscores: a run time of "10:15 AM" becomes
                            // "1015_AM".
                            string sRunDateTimeWithoutColon = rv.ReportHeader.RunDateTime.Replace(":", "");
                            string sRunDateTimeWithoutSlash = sRunDateTimeWithoutColon.Replace("/", "");

                            string sObjectName = rv.ReportHeader.ObjectName.Replace(":", "");

                            exportDlg.FileName = sObjectName + "_" + rv.ReportHeader.ReportFormatDesc + "_" +
                                                 sRunDateTimeWithoutSlash.Replace(" ", "_");
                            break;
                        }
                    }

                    if (exportDlg.ShowDialog() == DialogResult.OK)
                    {
                        // ExportHelper gets the open mode, the chosen reports and the dialog's
                        // file name; ExportToFile's result picks the success or error message.
                        ExportHelper eh = new ExportHelper(this.m_report_open_mode);
                        eh.ExportReportViews = reportviews_export_list;
                        eh.ExportFileName = exportDlg.FileName;
                        // The wait cursor and suspended layout cover only the export call; the
                        // prior cursor is put back afterwards.
                        Cursor priorCursor = this.Cursor;
                        this.Cursor = Cursors.WaitCursor;
                        SuspendLayout();
                        if (eh.ExportToFile())
                        {
                            MessageBox.Show("Export successfully completed.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Export completed with errors.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        ResumeLayout(false);
                        this.Cursor = priorCursor;
                    }
                }
                else
                {
                    MessageBox.Show("Please click on a tab or pane to export.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        // builds a list of report views for printing (singular if active only)
        private BindingList<ReportView> BuildReportViewPrintList(bool bActiveOnly)
        {
            // The "all" path takes, in DockAreas order, the first pane of each area if it is not
            // closed and holds a ReportView. The active-only path uses ActiveDockableControlPane
            // alone.
            ReportView rvp;
            BindingList<ReportView> temp_list = new BindingList<ReportView>();

            if (!bActiveOnly)
            {
                foreach (DockAreaPane dap in this.ultraDockManager.DockAreas)
                {
                    if (dap.Panes.Count > 0)
                    {
                        if (!dap.Panes[0].Closed)
                        {
                            DockableControlPane dcp = (DockableControlPane)dap.Panes.GetItem(0);

                            if (dcp.Control is ReportView)
                            {
                                // Cast as report view
                                rvp = (ReportView)dcp.Control;
                                // Add to list
                                temp_list.Add(rvp);
                            }
                        }
                    }
                }
            }
            else
            {
                DockableControlPane dcp = ActiveDockableControlPane;
                if(dcp.Control is ReportView)
                {
                    // Cast as report view
                    rvp = (ReportView)dcp.Control;
                    // ReportIndex is changed only on this active-only path; the "all" path leaves
                    // each view's index as it is.
                    rvp.ReportIndex = 1;
                    // Add to list
                    temp_list.Add(rvp);
                }
            }

            return temp_list;
        }

        private BindingList<ReportChart> BuildChartViewPrintList(bool bActiveOnly)
        {
            // Same selection as BuildReportViewPrintList but for ReportChart panes, and no index
            // is touched.
            ReportChart rcp;
            BindingList<ReportChart> temp_list = new BindingList<ReportChart>();

            if (!bActiveOnly)
            {
                foreach (DockAreaPane dap in this.ultraDockManager.DockAreas)
                {
                    if (dap.Panes.Count > 0)
                    {
                        if (dap.Panes[0].Closed == false)
                        {
                            DockableControlPane dcp = (DockableControlPane)dap.Panes.GetItem(0);

                            if (dcp.Control is ReportChart)
                            {
                                // Cast as chart view
                                rcp = (ReportChart)dcp.Control;
                                // Add to list
                                temp_list.Add(rcp);
                            }
                        }
                    }
                }
            }
            else
            {
                DockableControlPane dcp = ActiveDockableControlPane;
                if (dcp.Control is ReportChart)
                {
                    // Cast as chart view
                    rcp = (ReportChart)dcp.Control;
                    // Add to list
                    temp_list.Add(rcp);
                }
            }

            return temp_list;
        }

        private BindingList<ReportView> BuildExportList(bool bActiveOnly)
        {
            // Same selection rules as BuildReportViewPrintList, including setting ReportIndex to 1
            // on the active-only path.
            ReportView rvp;
            BindingList<ReportView> temp_list = new BindingList<ReportView>();

            if (!bActiveOnly)
            {
                foreach (DockAreaPane dap in this.ultraDockManager.DockAreas)
                {
                    if (dap.Panes.Count > 0)
                    {
                        if (!dap.Panes[0].Closed)
                        {
                            DockableControlPane dcp = (DockableControlPane)dap.Panes.GetItem(0);

                            if (dcp.Control is ReportView)
                            {
                                // Cast as report view
                                rvp = (ReportView)dcp.Control;
                                // Add to list
                                temp_list.Add(rvp);
                            }
                        }
                    }
                }
            }
            else
            {
                DockableControlPane dcp = ActiveDockableControlPane;

                if (dcp.Control is ReportView)
                {
                    // Cast as report view
                    rvp = (ReportView)dcp.Control;
                    rvp.ReportIndex = 1;
                    // Add to list
                    temp_list.Add(rvp);
                }
            }

            return temp_list;
        }

		/// <summary>
		/// The menu item and the toolbar button both lead to SetupForExportReport; exceptions here
		/// go to GenerateMessage.
		/// </summary>
		private void exportToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetupForExportReport();
            }
            catch(Exception oException)
            {
                GenerateMessage("exportToolStripMenuItem1_Click", oException, false);
            }
        }

		private void printToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetupForPrint();
            }
            catch(Exception oException)
            {
                GenerateMessage("printToolStripMenuItem1_Click", oException, false);
            }
        }
        /// <summary>
        /// Records the activated pane for the active-only paths and the rename handler.
        /// </summary>
        private void ultraDockManager_PaneActivate(object sender, ControlPaneEventArgs e)
        {
            try
            {
                ActiveDockableControlPane = e.Pane;

                this.SetStyle(ControlStyles.StandardClick, true);
            }
            catch (Exception oException)
            {
                GenerateMessage("ultraDockManager_PaneActivate", oException, false);
            }
        }

		/// <summary>
		/// Only names ending exactly in ".otr" or ".OTR" are opened, and any other choice is
		/// ignored without a message. The open mode switches to dialog mode before loading, and
		/// later ReportViews read that mode.
		/// </summary>
		private void openToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    // call the open method here
                    if (openDlg.FileName.EndsWith(".otr") || 
                        openDlg.FileName.EndsWith(".OTR"))
                    {
                        this.m_report_open_mode =  ReportOpenMode.OpenFromDialogMode;
                        OpenReportViewsFromOtrFile(openDlg.FileName);
                    }
                }
			}
			catch (Exception oException)
			{
				GenerateMessage("openToolStripMenuItem1_Click", oException, false);
			}
		}

        /// <summary>
        /// Handler for a ReportView's OpenNewReportViewFromContextMenu event, treated the same as
        /// opening the file from the menu.
        /// </summary>
        private void OpenFromReportViewContextMenu(string filename)
        {
            // assume new open mode = file
            this.m_report_open_mode = ReportOpenMode.OpenFromDialogMode;
            OpenReportViewsFromOtrFile(filename);
        }

        /// <summary>
        /// Loads the whole file, then gives each /ReportPack/ReportRun element its own
        /// XPathDocument and ReportView. A file with three runs opens three panes; a file with none
        /// opens nothing and shows no message. Load and parse errors propagate to the caller.
        /// </summary>
        private void OpenReportViewsFromOtrFile(string filename)
        {
            Cursor priorCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            SuspendLayout();

            // Instantiate the name tables if not yet done.
            if (this.header_nametable == null)
            {
                this.header_nametable = new ReportHeaderNameTable();
            }

            XPathDocument rr_XPathDocument = new XPathDocument(filename);

            XPathNodeIterator nodes = rr_XPathDocument.CreateNavigator().Select("/ReportPack/ReportRun");

            while (nodes.MoveNext())
            {
                // ReadSubtree gives a reader over just the current ReportRun element, so each
                // view's document has that run as its root.
                XmlReader reader = ((XPathNavigator)new SerializableXPathNavigator(nodes.Current)).ReadSubtree();
                XPathDocument one_rr_XPathDocument = new XPathDocument(reader);
                OpenReportViewWithXML(this.m_report_open_mode, one_rr_XPathDocument, filename);
                one_rr_XPathDocument = null;
                // XPathDocument reads its input fully while it is constructed, so the reader can
                // be closed once the document exists.
                reader.Close();
            }

            ResumeLayout(false);
            this.Cursor = priorCursor;
        }

        /// <summary>
        /// Builds a ReportView from one run document, passing the shared data holders (created here
        /// if still null), wires its events, loads it and opens its pane. Unlike the launch-value
        /// path, it neither checks LoadError nor hooks the template-refresh, focus or life-of-call
        /// events.
        /// </summary>
        public void OpenReportViewWithXML(ReportOpenMode report_open_mode, XPathDocument reportrun_XPathDocument, string filename)
        {
            List<Common.BaseReportLayout.CustomFieldDef> custom_fld_list = new List<Common.BaseReportLayout.CustomFieldDef>();
            // The system type is fixed here and the custom field list is empty; both are used only
            // when a holder is still null.
            DrameTix.AcdSystemType system_type = DrameTix.AcdSystemType.Avaya;
		     
            if (this.m_agent_perf_data == null)
                m_agent_perf_data = new AgentPerfData(system_type, custom_fld_list);
            if (this.m_sg_perf_data == null)
                m_sg_perf_data = new SGPerfData(system_type, custom_fld_list);
            if (this.m_agent_activity_data == null)
            m_agent_activity_data = new AgentOrSGActivityData(system_type, custom_fld_list, ReportType.HistoricalAgentActivityReport);
            if (this.m_sg_activity_data == null)
            m_sg_activity_data = new AgentOrSGActivityData(system_type, custom_fld_list, ReportType.HistoricalServiceGroupActivityReport);
            if(this.m_life_of_call_data == null)
                m_life_of_call_data = new AgentOrSGLifeOfCallData(system_type, new string[] { } );
            if (this.m_cisco_call_types_data == null)
                m_cisco_call_types_data = new CiscoCallTypesPerfData();

            ReportView rv = new ReportView(this.ultraDockManager, 
                report_open_mode,
                this.m_agent_perf_data,
                this.m_sg_perf_data,
                this.m_agent_activity_data,
                this.m_sg_activity_data,
                this.m_life_of_call_data,
                this.m_cisco_call_types_data);

            rv.ReportRunXPathDoc = reportrun_XPathDocument;
            rv.HeaderNameTable = this.header_nametable;
            rv.OtrFileName = filename;
            // Handlers are attached before LoadReport, so any of these events raised while loading
            // is already handled.
            rv.ReportNameChanged += new ReportView.ReportNameHandler(this.ChangeReportName);
            rv.ChartViewCreated += new ReportView.ChartViewHandler(this.createChartView);
            rv.ChartNameChanged += new ReportView.ChartNameHandler(ChangeChartName);
            rv.OpenNewReportViewFromContextMenu += new Views.ReportView.OpenNewViewFromContextMenuHandler(OpenFromReportViewContextMenu);
            rv.LoadReport();
                    
            OpenView(rv, false);
        }

		/// <summary>
		/// Builds a report from Program's launch values. Given life_of_call_of, it builds a
		/// life-of-call report for that report's object instead, and it is itself the
		/// ShowLifeOfCallForReportView handler, so a report can open one for itself. A pane opens
		/// only when loading sets no LoadError, and a failed load shows nothing.
		/// </summary>
		public void OpenReportViewWithOTClient(ReportView life_of_call_of = null)
		{		
            // Instantiate the name tables if not yet done.
            if (this.format_nametable == null)
            {
                this.format_nametable = new ReportFormatNameTable();
            }

            List<Common.BaseReportLayout.CustomFieldDef> custom_fld_list = new List<Common.BaseReportLayout.CustomFieldDef>();
            DrameTix.AcdSystemType system_type = DrameTix.AcdSystemType.Avaya;
		     
            if (this.m_agent_perf_data == null)
                m_agent_perf_data = new AgentPerfData(system_type, custom_fld_list);
            if (this.m_sg_perf_data == null)
                m_sg_perf_data = new SGPerfData(system_type, custom_fld_list);
            if (this.m_agent_activity_data == null)
            m_agent_activity_data = new AgentOrSGActivityData(system_type, custom_fld_list, ReportType.HistoricalAgentActivityReport);
            if (this.m_sg_activity_data == null)
            m_sg_activity_data = new AgentOrSGActivityData(system_type, custom_fld_list, ReportType.HistoricalServiceGroupActivityReport);
            if(this.m_life_of_call_data == null)
                m_life_of_call_data = new AgentOrSGLifeOfCallData(system_type, new string[] { } );
            if (this.m_cisco_call_types_data == null)
                m_cisco_call_types_data = new CiscoCallTypesPerfData();
		    
            ReportView rv = new ReportView(this.ultraDockManager, 
                this.m_report_open_mode,
                this.m_agent_perf_data,
                this.m_sg_perf_data,
                this.m_agent_activity_data,
                this.m_sg_activity_data,
                this.m_life_of_call_data,
                this.m_cisco_call_types_data);

            rv.ObjectId = Program.ObjectId;
            rv.ObjectName = Program.ObjectName;
            rv.ReportFormatId = Program.ReportFormatId;
            rv.LoggedOnUserId = Program.UserId;
            rv.WebRefUrl = Program.WebRefUrl;
            rv.FormatNameTable = this.format_nametable;
            if (life_of_call_of != null)
            {
                // Life of call of the report's object, agent or service group after the report's
                // type, on a new template; its period is set once the pane is open.
                rv.ObjectId = life_of_call_of.ObjectId;
                rv.ObjectName = life_of_call_of.ObjectName;
                rv.ReportFormatId = 0;
                rv.ReportFormatDesc = "Life of Call";
                // An agent performance source gives an agent life-of-call report; any other source
                // type gives the service group one.
                rv.ReportType = (life_of_call_of.ReportType == ReportType.HistoricalAgentPerformanceReport)
                                ? ReportType.HistoricalAgentLifeOfCallReport : ReportType.HistoricalServiceGroupLifeOfCallReport;
            }
            rv.ReportNameChanged += new ReportView.ReportNameHandler(this.ChangeReportName);
            rv.ChartViewCreated += new ReportView.ChartViewHandler(this.createChartView);
            rv.ChartNameChanged += new ReportView.ChartNameHandler(ChangeChartName);
            rv.OpenNewReportViewFromContextMenu += new Views.ReportView.OpenNewViewFromContextMenuHandler(OpenFromReportViewContextMenu);
            // A live report's Save reloads its chart templates: its old chart panes go first,
            // then its own pane is brought back to the front.
            rv.RemoveChartsForTemplateRefresh += new ReportView.RemoveChartViewsHandler(this.RemoveChartsForTemplateRefresh);
            rv.SetFocusToReportView += new ReportView.SetFocusToReportViewHandler(this.SetFocusToReportView);
            rv.ShowLifeOfCallForReportView += new ReportView.ShowLifeOfCallForReportViewHandler(this.OpenReportViewWithOTClient);
            rv.LoadReport();

            if (rv.LoadError == false)
            {
                OpenView(rv, false);
                if (life_of_call_of != null)
                {
                    // The date range runs over the days of the row's period (its end is exclusive).
                    rv.CriteriaView.CriteriaObject.DateSelectionType = (int)DateSelectionType.DateRange;
                    // The end is exclusive, so one second is subtracted before taking the date. A
                    // period from midnight on the 1st to midnight on the 3rd gives end date the
                    // 2nd, covering two whole days.
                    rv.CriteriaView.CriteriaObject.DateRangeStartDate = life_of_call_of.LifeofCallStartDateTime.ToShortDateString();
                    rv.CriteriaView.CriteriaObject.DateRangeEndDate = life_of_call_of.LifeofCallEndDateTime.AddSeconds(-1).ToShortDateString();
                    // The controls are refreshed from the criteria object first, so ReloadReport
                    // runs with the new date range.
                    rv.CriteriaView.SetControlsFromCriteriaObject();
                    rv.ReloadReport();
                }
            }
        }
        /// <summary>
        /// Lists the report, then builds its pane keyed by ReportName, with caption and tab
        /// "ObjectName - ReportFormatDesc", the full name as tooltip, and image 0. A second report
        /// with the same ReportName takes the reran-key path in createView.
        /// </summary>
        private void OpenView(ReportView view, bool bFloat)
        {
            string sViewKey = view.ReportName;
            int repIndex = view.ReportIndex;

            this.all_reportviews.Add(view);

            string sCaption = view.ObjectName + " - " + view.ReportFormatDesc;
            string sTab = view.ObjectName + " - " + view.ReportFormatDesc;
            string sToolTip = sViewKey;
            int iImageIndex = imageHistPerformance;

            if (view != null)
            {
                DockAreaPane dap = createView(view, sViewKey, sCaption, sTab, sToolTip,
                                              iImageIndex, repIndex, bFloat);
                dap.Show();
                dap.Activate();
            }

            this.SetStyle(ControlStyles.StandardClick, true);
        }

		private void aboutOnTraQReportViewerToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Peltaro.OnTraQReportViewer.About aboutDlg = new Peltaro.OnTraQReportViewer.About();
            aboutDlg.ShowDialog();
        }

		private void onTraQReportViewerHelpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Peltaro.OnTraQReportViewer.Help helpDlg = new Peltaro.OnTraQReportViewer.Help();
            helpDlg.ShowDialog();
        }

        /// <summary>
        /// Method used to set the view's tab and chart text
        /// </summary>
        /// <param name="new_reportname"></param>
        private void ChangeReportName(string new_reportname)
        {
            // Handler for ReportNameChanged, applied to whichever pane is active. Ellipsis
            // trimming is turned on when the new name is longer than the current tab text. The tab
            // keeps only the first two '-' parts, trimmed, so "A - B - C" shows "A - B" while the
            // tooltip keeps the full name. A name without '-' makes name_parts[1] throw.
            DockableControlPane dcp = ActiveDockableControlPane;

            // wide report names illegible, so trim report names with an ellipsis
            if (dcp.TextTab.Length < new_reportname.Length)
            {
                Infragistics.Win.Appearance apr = new Infragistics.Win.Appearance();
                apr.TextTrimming = TextTrimming.EllipsisCharacter;
                dcp.Settings.Appearance = apr;
            }
            dcp.ToolTipCaption = new_reportname;
            dcp.ToolTipTab = new_reportname;
            // Force this report tab onto one line
            char[] delimiter = { '-' };
            string[] name_parts = new_reportname.Split(delimiter);
            dcp.TextTab = name_parts[0].Trim() + " - " + name_parts[1].Trim();
            dcp.Text = name_parts[0].Trim() + " - " + name_parts[1].Trim();
        }


        /// <summary>
        /// Method used to set the chart's tab and caption text
        /// </summary>
        /// <param name="chartViewKey"></param>
        /// <param name="new_chartTemplateName"></param>
        /// <param name="old_chartTemplateName"></param>
        private void ChangeChartName(string chartViewKey, string new_chartTemplateName, string old_chartTemplateName)
        {
            // Finds the chart by ChartViewKey, then its pane by looking for a chart pane whose
            // Text contains the chart's template name. Only when no area has a pane does it fall
            // back to the active pane, which is rejected if it holds a different chart. Every
            // occurrence of the old name in the tab and tooltip is replaced: "Obj - Old" renamed
            // from "Old" to "Trend" becomes "Obj - Trend".
            DockableControlPane dcp = null;
            ReportChart rc = null;
            foreach (ReportChart item in this.all_chartviews)
            {
                if (item.ChartViewKey == chartViewKey)
                {
                    rc = item;
                    break;
                }
            }

            if (rc != null)
            {
                foreach (DockAreaPane dap in this.ultraDockManager.DockAreas)
                {
                    if (dap.Panes.Count > 0)
                    {
                        dcp = (DockableControlPane)dap.Panes.GetItem(0);
                        if ((dcp.Control is ReportChart) && dcp.Text.Contains(rc.ChartTemplate.TemplateName))
                            break;
                    }
                }

                if (dcp == null)
                {
                    dcp = ActiveDockableControlPane;
                    if (dcp.Control is ReportChart && rc != (ReportChart)dcp.Control)
                        dcp = null;
                }

                if (dcp != null)
                {
                    // chart names would be illegible, so trim them with an ellipsis
                    Infragistics.Win.Appearance apr = new Infragistics.Win.Appearance();
                    apr.TextTrimming = TextTrimming.EllipsisCharacter;
                    dcp.Settings.Appearance = apr;

                    string ct = dcp.TextTab;
                    ct = ct.Replace(old_chartTemplateName, new_chartTemplateName);
                    dcp.TextTab = ct;
                    dcp.Text = ct;

                    string cc = dcp.ToolTipCaption;
                    cc = cc.Replace(old_chartTemplateName, new_chartTemplateName);
                    dcp.ToolTipCaption = cc;
                    dcp.ToolTipTab = cc;
                }
            }
        }
        #endregion Methods

        /// <summary>
        /// Small is 8 point regular, medium 8 point bold and large 14 point regular, so small and
        /// medium differ only in weight. CheckOnClick toggles the clicked item itself; each handler
        /// clears only the other two.
        /// </summary>
        private void smallFontToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strFontFamily = "Microsoft Sans Sarif";
                this.m_oFontSelected = new System.Drawing.Font(strFontFamily, 8, FontStyle.Regular);
                UserSettings_OnFontSizeChangedForReportViews();
                mediumFontToolStripMenuItem.CheckState = CheckState.Unchecked;
                largeFontToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            catch (Exception oException)
            {
                GenerateMessage("smallFontToolStripMenuItem_Click", oException, false);
            }
        }

        private void mediumFontToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strFontFamily = "Microsoft Sans Sarif";
                this.m_oFontSelected = new System.Drawing.Font(strFontFamily, 8, FontStyle.Bold);
                UserSettings_OnFontSizeChangedForReportViews();
                smallFontToolStripMenuItem.CheckState = CheckState.Unchecked;
                largeFontToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            catch (Exception oException)
            {
                GenerateMessage("smallFontToolStripMenuItem_Click", oException, false);
            }
        }

        private void largeFontToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strFontFamily = "Microsoft Sans Sarif";
                this.m_oFontSelected = new System.Drawing.Font(strFontFamily, 14, FontStyle.Regular);
                UserSettings_OnFontSizeChangedForReportViews();
                mediumFontToolStripMenuItem.CheckState = CheckState.Unchecked;
                smallFontToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            catch (Exception oException)
            {
                GenerateMessage("smallFontToolStripMenuItem_Click", oException, false);
            }
        }

        /// <summary>
        /// Restyles only reports that are listed and whose pane exists and is open. Reports opened
        /// afterwards keep their own font until another size is chosen.
        /// </summary>
        private void UserSettings_OnFontSizeChangedForReportViews()
        {
            try
            {
                // For each open report view attached to main form, change the 
                // font of the grid control following user settings

                foreach (ReportView rv in this.all_reportviews)
                {
                    DockableControlPane dcp = ultraDockManager.PaneFromControl(rv);
                    if (dcp != null && dcp.Closed == false)
                    {
                        ChangeFontSizeOnHistoricalRptView(rv);
                    }
                }
            }
            catch (Exception oException)
            {
                GenerateMessage("UserSettings_OnFontSizeChangedForReportViews", oException, false);
            }
        }

        /// <summary>
        /// Sets both the header and row fonts of the report's grid. Bold is turned on only when the
        /// selected style is exactly Bold.
        /// </summary>
        private void ChangeFontSizeOnHistoricalRptView(ReportView arv)
        {
            // Change the header font
            arv.ReportGrid.DisplayLayout.Override.HeaderAppearance.FontData.Name = this.m_oFontSelected.Name;
            arv.ReportGrid.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = this.m_oFontSelected.Size;
            arv.ReportGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = (this.m_oFontSelected.Style == FontStyle.Bold)
                                                       ? DefaultableBoolean.True
                                                       : DefaultableBoolean.False;

            // Change the row font
            arv.ReportGrid.DisplayLayout.Appearance.FontData.Name = this.m_oFontSelected.Name;
            arv.ReportGrid.DisplayLayout.Appearance.FontData.SizeInPoints = this.m_oFontSelected.Size;
            arv.ReportGrid.DisplayLayout.Appearance.FontData.Bold = (this.m_oFontSelected.Style == FontStyle.Bold)
                                                       ? DefaultableBoolean.True
                                                       : DefaultableBoolean.False;
        }

        /// <summary>
        /// Every path ends in Application.Exit, including after an error has been logged.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    Application.Exit();
                }
                catch(Exception)
                {
                    Application.Exit();
                }
            }
            catch (Exception oException)
            {
                GenerateMessage("exitToolStripMenuItem1_Click", oException, false);
                Application.Exit();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the dock manager, tabbed MDI manager and image
            // list, then lets the base form dispose its controls.
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mnuMainStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.logonToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.smallFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onTraQReportViewerHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutOnTraQReportViewerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbMainStrip = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.objStatusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.ultraTabbedMdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._MainFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.exportDlg = new System.Windows.Forms.SaveFileDialog();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.printDlg = new System.Windows.Forms.PrintDialog();
            this.mnuMainStrip.SuspendLayout();
            this.tlbMainStrip.SuspendLayout();
            this.objStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMainStrip
            // 
            this.mnuMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.viewToolStripMenuItem1,
            this.actionsToolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.mnuMainStrip.Location = new System.Drawing.Point(0, 0);
            this.mnuMainStrip.Name = "mnuMainStrip";
            this.mnuMainStrip.Size = new System.Drawing.Size(794, 24);
            this.mnuMainStrip.TabIndex = 1;
            this.mnuMainStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logonToolStripMenuItem1,
            this.openToolStripMenuItem1,
            this.printToolStripMenuItem1,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem1.Text = "File";
            // 
            // logonToolStripMenuItem1
            // 
            this.logonToolStripMenuItem1.Name = "logonToolStripMenuItem1";
            this.logonToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.logonToolStripMenuItem1.Text = "Logon";
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.openToolStripMenuItem1.Text = "Open";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.printToolStripMenuItem1.Text = "Print";
            this.printToolStripMenuItem1.Click += new System.EventHandler(this.printToolStripMenuItem1_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // viewToolStripMenuItem1
            // 
            this.viewToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallFontToolStripMenuItem,
            this.mediumFontToolStripMenuItem,
            this.largeFontToolStripMenuItem});
            this.viewToolStripMenuItem1.Name = "viewToolStripMenuItem1";
            this.viewToolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem1.Text = "View";
            // 
            // smallFontToolStripMenuItem
            // 
            this.smallFontToolStripMenuItem.Checked = true;
            this.smallFontToolStripMenuItem.CheckOnClick = true;
            this.smallFontToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.smallFontToolStripMenuItem.Name = "smallFontToolStripMenuItem";
            this.smallFontToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.smallFontToolStripMenuItem.Text = "Small Font";
            this.smallFontToolStripMenuItem.Click += new System.EventHandler(this.smallFontToolStripMenuItem_Click);
            // 
            // mediumFontToolStripMenuItem
            // 
            this.mediumFontToolStripMenuItem.CheckOnClick = true;
            this.mediumFontToolStripMenuItem.Name = "mediumFontToolStripMenuItem";
            this.mediumFontToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.mediumFontToolStripMenuItem.Text = "Medium Font";
            this.mediumFontToolStripMenuItem.Click += new System.EventHandler(this.mediumFontToolStripMenuItem_Click);
            // 
            // largeFontToolStripMenuItem
            // 
            this.largeFontToolStripMenuItem.CheckOnClick = true;
            this.largeFontToolStripMenuItem.Name = "largeFontToolStripMenuItem";
            this.largeFontToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.largeFontToolStripMenuItem.Text = "Large Font";
            this.largeFontToolStripMenuItem.Click += new System.EventHandler(this.largeFontToolStripMenuItem_Click);
            // 
            // actionsToolStripMenuItem1
            // 
            this.actionsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem1});
            this.actionsToolStripMenuItem1.Name = "actionsToolStripMenuItem1";
            this.actionsToolStripMenuItem1.Size = new System.Drawing.Size(59, 20);
            this.actionsToolStripMenuItem1.Text = "Actions";
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.exportToolStripMenuItem1.Text = "Export";
            this.exportToolStripMenuItem1.Click += new System.EventHandler(this.exportToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onTraQReportViewerHelpToolStripMenuItem,
            this.aboutOnTraQReportViewerToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // onTraQReportViewerHelpToolStripMenuItem
            // 
            this.onTraQReportViewerHelpToolStripMenuItem.Image = global::OnTraqReportViewer.Properties.Resources.HELP;
            this.onTraQReportViewerHelpToolStripMenuItem.Name = "onTraQReportViewerHelpToolStripMenuItem";
            this.onTraQReportViewerHelpToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.onTraQReportViewerHelpToolStripMenuItem.Text = "OnTraQ Report Viewer Help";
            this.onTraQReportViewerHelpToolStripMenuItem.Click += new System.EventHandler(this.onTraQReportViewerHelpToolStripMenuItem_Click);
            // 
            // aboutOnTraQReportViewerToolStripMenuItem1
            // 
            this.aboutOnTraQReportViewerToolStripMenuItem1.Image = global::OnTraqReportViewer.Properties.Resources.ontraq;
            this.aboutOnTraQReportViewerToolStripMenuItem1.Name = "aboutOnTraQReportViewerToolStripMenuItem1";
            this.aboutOnTraQReportViewerToolStripMenuItem1.Size = new System.Drawing.Size(228, 22);
            this.aboutOnTraQReportViewerToolStripMenuItem1.Text = "About OnTraQ Report Viewer";
            this.aboutOnTraQReportViewerToolStripMenuItem1.Click += new System.EventHandler(this.aboutOnTraQReportViewerToolStripMenuItem1_Click);
            // 
            // tlbMainStrip
            // 
            this.tlbMainStrip.AllowMerge = false;
            this.tlbMainStrip.CanOverflow = false;
            this.tlbMainStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlbMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnExport});
            this.tlbMainStrip.Location = new System.Drawing.Point(0, 24);
            this.tlbMainStrip.Name = "tlbMainStrip";
            this.tlbMainStrip.Size = new System.Drawing.Size(794, 25);
            this.tlbMainStrip.Stretch = true;
            this.tlbMainStrip.TabIndex = 2;
            this.tlbMainStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlbMainStrip_ItemClicked);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.ToolTipText = "Print report";
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(60, 22);
            this.btnExport.Text = "Export";
            this.btnExport.ToolTipText = "Export results of report";
            // 
            // objStatusStrip
            // 
            this.objStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusBar});
            this.objStatusStrip.Location = new System.Drawing.Point(0, 529);
            this.objStatusStrip.Name = "objStatusStrip";
            this.objStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.objStatusStrip.Size = new System.Drawing.Size(794, 22);
            this.objStatusStrip.TabIndex = 4;
            this.objStatusStrip.Text = "statusStrip1";
            // 
            // lblStatusBar
            // 
            this.lblStatusBar.Name = "lblStatusBar";
            this.lblStatusBar.Size = new System.Drawing.Size(0, 17);
            // 
            // ultraTabbedMdiManager
            // 
            this.ultraTabbedMdiManager.MdiParent = this;
            this.ultraTabbedMdiManager.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2003;
            // 
            // ultraDockManager
            // 
            this.ultraDockManager.HostControl = this;
            this.ultraDockManager.SaveSettingsFormat = Infragistics.Win.SaveSettingsFormat.Xml;
            this.ultraDockManager.SettingsKey = "MainForm.ultraDockManager";
            this.ultraDockManager.SplitterBarWidth = 3;
            this.ultraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005;
            this.ultraDockManager.BeforePaneButtonClick += new Infragistics.Win.UltraWinDock.CancelablePaneButtonEventHandler(this.ultraDockManager_BeforePaneButtonClick);
            this.ultraDockManager.PaneActivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.ultraDockManager_PaneActivate);
            // 
            // _MainFormUnpinnedTabAreaLeft
            // 
            this._MainFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._MainFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 49);
            this._MainFormUnpinnedTabAreaLeft.Name = "_MainFormUnpinnedTabAreaLeft";
            this._MainFormUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this._MainFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 480);
            this._MainFormUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _MainFormUnpinnedTabAreaRight
            // 
            this._MainFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._MainFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(794, 49);
            this._MainFormUnpinnedTabAreaRight.Name = "_MainFormUnpinnedTabAreaRight";
            this._MainFormUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this._MainFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 480);
            this._MainFormUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _MainFormUnpinnedTabAreaTop
            // 
            this._MainFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._MainFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 49);
            this._MainFormUnpinnedTabAreaTop.Name = "_MainFormUnpinnedTabAreaTop";
            this._MainFormUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this._MainFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(794, 0);
            this._MainFormUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _MainFormUnpinnedTabAreaBottom
            // 
            this._MainFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._MainFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 529);
            this._MainFormUnpinnedTabAreaBottom.Name = "_MainFormUnpinnedTabAreaBottom";
            this._MainFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this._MainFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(794, 0);
            this._MainFormUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _MainFormAutoHideControl
            // 
            this._MainFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._MainFormAutoHideControl.Name = "_MainFormAutoHideControl";
            this._MainFormAutoHideControl.Owner = this.ultraDockManager;
            this._MainFormAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._MainFormAutoHideControl.TabIndex = 10;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "chart.bmp");
            // 
            // exportDlg
            // 
            this.exportDlg.Filter = "OnTraQ Report (*.otr)|*.otr|MS Excel (*.xlsx)|*.xlsx|MS Excel (*.xls)|*.xls|Adobe PDF (*.pdf)|*.pdf|XML Paper Specification (*.xps)|*.xps";
            // 
            // openDlg
            // 
            this.openDlg.Filter = "OTR Files|*.otr";
            // 
            // printDlg
            // 
            this.printDlg.UseEXDialog = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 551);
            this.Controls.Add(this._MainFormAutoHideControl);
            this.Controls.Add(this._MainFormUnpinnedTabAreaTop);
            this.Controls.Add(this._MainFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._MainFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._MainFormUnpinnedTabAreaRight);
            this.Controls.Add(this.tlbMainStrip);
            this.Controls.Add(this.mnuMainStrip);
            this.Controls.Add(this.objStatusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMainStrip;
            this.Name = "MainForm";
            this.Text = "OnTraq Report Viewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.mnuMainStrip.ResumeLayout(false);
            this.mnuMainStrip.PerformLayout();
            this.tlbMainStrip.ResumeLayout(false);
            this.tlbMainStrip.PerformLayout();
            this.objStatusStrip.ResumeLayout(false);
            this.objStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
