using System;
using System.Drawing;
using System.Windows.Forms;
using DrameTix;
using Infragistics.Win.UltraWinDock;

namespace Peltaro.OnTraqReportViewer.Views
{
	/// <summary>
	/// A base user control class used as a base class for report views and other 
	/// user controls like chart views.
	/// </summary>
	public class ReportAndChartViewBase : UserControl
	{
		//=======================================================================================
		#region Class Data Members

		//-----------------------------------------------------------------------------------------
		protected UltraDockManager m_oDockManager;
		private Timer timerCheckSize = null;

		#endregion

		//=======================================================================================
		#region Constructors
		public ReportAndChartViewBase(UltraDockManager oDockManager)
		{
			// A null manager is accepted; VerifyViewSize then does nothing.
			m_oDockManager = oDockManager;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ReportAndChartViewBase()
		{
		}

		#endregion // Constructors

		//=======================================================================================
		#region Base Class Overrides

		//-----------------------------------------------------------------------------------------
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// We can't know immediately (time of painting), so set a timer to check the size
			timerCheckSize = new Timer();
			timerCheckSize.Tick += new System.EventHandler(this.timerCheckSize_Tick);
			// The 2000 ms delay gives the dock manager time to finish placing the control before
			// the size is checked.
			timerCheckSize.Interval = 2000;
			timerCheckSize.Enabled = true;
			timerCheckSize.Start();

			// Also call fix size for other events
			this.VisibleChanged += new System.EventHandler(this.OnTraQView_VisibleChanged);
		}

		#endregion // Base Class Overrides

		//=======================================================================================
		#region Misc Methods

		//-----------------------------------------------------------------------------------------
		protected void VerifyViewSize()
		{
			// Fix the size if this control hasn't been placed in a pane/DockingTabPage yet.
			// Note: The DockingTabPage can be left and right, not only center.  So we have to 
			// check for the dock being controlled because it gets turned off when not in the
			// center position.
			try
			{
				// Without a dock manager the size is never adjusted. This is the case when the
				// parameterless constructor was used.
				if (m_oDockManager != null)
				{
					// PaneFromControl gives null while the control has not been placed in any pane
					// yet. That case is treated the same as a non-document dock location.
					DockableControlPane oPane = m_oDockManager.PaneFromControl(this);
					if ((oPane == null) ||
						(oPane.DockAreaPane == null) ||
						(oPane.DockAreaPane.DockedLocation != DockedLocation.DockedDocument))
					{
						// Only shrinks, never grows: each dimension that overflows the parent is
						// clamped to the parent's size. For example, 900x500 in an 800x600 parent
						// becomes 800x600.
						if ((this.Size.Width > this.Parent.Size.Width) ||
							(this.Size.Height > this.Parent.Size.Height))
						{
							// Parent may be null here; the resulting exception is swallowed by the
							// catch below.
							this.Size = new Size(this.Parent.Size.Width, this.Parent.Size.Height);
						}
					}
				}
			}
			catch (Exception) { /* Ignore */ }
		}

		#endregion

		//=======================================================================================
		#region Event Handlers

		//-----------------------------------------------------------------------------------------
		private void timerCheckSize_Tick(object sender, System.EventArgs e)
		{
			// The check runs once. Stopping the timer and detaching the handler keeps later ticks
			// from resizing again.
			timerCheckSize.Stop();
			timerCheckSize.Tick -= new System.EventHandler(timerCheckSize_Tick);

			VerifyViewSize();
		}

		//-----------------------------------------------------------------------------------------
		private void OnTraQView_VisibleChanged(object sender, EventArgs e)
		{
			// Runs on both show and hide, so the size can also be clamped while the control
			// becomes hidden.
			VerifyViewSize();
		}

		//-----------------------------------------------------------------------------------------
		#endregion

		//=======================================================================================
		#region Public Methods

		//-----------------------------------------------------------------------------------------
		public new void Dispose()
		{
			base.Dispose();
		}

		#endregion
	}
}
