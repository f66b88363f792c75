/*
 * Runs scheduled reports with no window. The constructor fetches custom agent states and the ACD
 * system type for the first object only. It then builds one ReportView per object/name/format
 * triple, each with fresh data holders, and loads each report for the scheduler. Finally it either
 * exports all of them to one file or prints each grid. Every step happens inside the constructor,
 * and any exception is logged through LogException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using static Peltaro.OnTraQReportInterface.CustomAgentStatesList;
using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
using static Peltaro.OnTraqReportViewer.Common.BaseReportLayout;
using static Peltaro.OnTraqReportViewer.Common.XMLReportNameTables;
using Peltaro.OnTraQReportViewer.DataService;
using DrameTix;

namespace Peltaro.OnTraqReportViewer.Views
{
	/// <summary>
	/// Summary description for SchedulerContainer.
	/// </summary>
	public class SchedulerContainer
	{
		#region Class variables
		/// <summary>
		/// Always null when the constructor starts, so one table is created there and shared by
		/// every report view.
		/// </summary>
		protected ReportFormatNameTable format_nametable = null;
		protected ReportView[] report_views;
		#endregion

		#region Preporties


		/// <summary>
		/// The object, name and format arrays are paired by index, and only as many reports as the
		/// shortest of the three are built. A report past the end of OverrideColGrpIds gets no override.
		/// Any failure is logged and the constructor returns without output.
		/// </summary>
		public SchedulerContainer( int[] ObjectIds, string[] ObjectNames, int[] ReportFormatIds, int[] OverrideColGrpIds, int UserId, string WebrefUrl, string ExportFile, string PrinterName )
		{
			// The log is created before the try so that the catch block can use it.
			m_oMessageLog = new TraceMessageLog( "OnTraQReportViewerSchedule" );
			try
			{
				if( format_nametable == null )
				{
					format_nametable = new ReportFormatNameTable();
				}

				List<CustomFieldDef> custom_state_definitions = new List<CustomFieldDef>();
				List<CustomAgentState> custom_states = new List<CustomAgentState>();
				// Avaya is only the starting value; the retrieval call below may replace it.
				AcdSystemType acd_system = AcdSystemType.Avaya;
				DataRetrieval data_retrieval = new DataRetrieval();
		
				// An empty ObjectIds throws here. The exception is caught and logged, and no
				// report is built.
				data_retrieval.GetCustomAgentStatesForObjectsAccount( WebrefUrl, ObjectIds[0], ref custom_states, ref acd_system );

				// Each fetched state is copied into a CustomFieldDef, the form the data holders
				// below take.
				foreach( CustomAgentState custom_state in custom_states )
				{
					CustomFieldDef custom_def = new CustomFieldDef();
					custom_def.StateNumber = custom_state.CustomStateNumber;
					custom_def.State = custom_state.CustomStateType;
					custom_def.StateName = custom_state.CustomStateName;
					custom_def.StateDefault = custom_state.CustomStateDefault;
					custom_state_definitions.Add( custom_def );
				}

				m_oMessageLog.Log( "SchedulerContainer: Constructor", acd_system.ToString() );

				// With 3 ids, 2 names and 3 formats, only 2 reports are built.
				int reports_count = Math.Min( ObjectIds.Length, Math.Min( ObjectNames.Length, ReportFormatIds.Length ) );
				BindingList<ReportView> report_arr = new BindingList<ReportView>();

				for( int i = 0; i < reports_count; i++ )
				{
					// Every report gets its own new set of data holders. All of them share
					// acd_system and the same definitions list, and the life-of-call holder gets
					// an empty string array.
					ReportView report_view = new ReportView( null, ReportOpenMode.OpenFromScheduler, new AgentPerfData( acd_system,custom_state_definitions ), new SGPerfData( acd_system, custom_state_definitions ),
						new AgentOrSGActivityData( acd_system, custom_state_definitions, CriteriaTypes.ReportType.HistoricalAgentActivityReport ), new AgentOrSGActivityData( acd_system, custom_state_definitions, CriteriaTypes.ReportType.HistoricalServiceGroupActivityReport ),
						new AgentOrSGLifeOfCallData( acd_system, new string[]{} ), new CiscoCallTypesPerfData() );

					report_view.ObjectId = ObjectIds[i];
					report_view.ObjectName = ObjectNames[i];
					report_view.ReportFormatId = ReportFormatIds[i];
					// With one override id, the report at index 1 gets 0.
					report_view.OverrideColGrpID = i < OverrideColGrpIds.Length ? OverrideColGrpIds[i] : 0;
					report_view.LoggedOnUserId = UserId;
					report_view.WebRefUrl = WebrefUrl;
					report_view.FormatNameTable = format_nametable;
					report_view.PrinterName = PrinterName;
					report_view.ExportFile = ExportFile;
					report_view.CustomStatesList.CustomStatesList = custom_states;
					report_view.AcdSystem = acd_system;
					m_oMessageLog.Log( "LoadReportForSchedule", "| " + report_view.ObjectId + " | " + report_view.ObjectName + " | " + report_view.ReportFormatId + " | " + report_view.LoggedOnUserId + " | " + report_view.WebRefUrl + " | " + report_view.FormatNameTable + " | " + report_view.PrinterName + " | " + report_view.ExportFile + " | " + report_view.OverrideColGrpID + " |" );

					// This runs only after all the properties above have been set on the view.
					report_view.LoadReportForScheduler();

					report_arr.Add( report_view );
				}

				// A non-empty export file takes precedence over the printer. When both are empty
				// strings, the reports are loaded but not output.
				if( ExportFile != "" )
				{
					// A single export covers all the reports together.
					ExportHelper export_helper = new ExportHelper( ReportOpenMode.OpenFromScheduler )
					{
						ExportReportViews = report_arr,
						ExportFileName = ExportFile
					};

					export_helper.ExportToFile();
				}
				else if( PrinterName != "" )
				{
					foreach( ReportView temp_view in report_arr )
					{
						temp_view.ReportGrid.Print();
					}
				}
			}
			catch( Exception obj )
			{
				// An exception partway through skips the remaining reports and any export or
				// printing, because output happens only after the loop.
				LogException( "SchedulerContainer ctor", obj );
			}

		}

		#endregion

		#region Log Helper
		/// <summary>
		/// Set first in the constructor; LogException depends on it being non-null.
		/// </summary>
		private TraceMessageLog m_oMessageLog;

		public void LogException( string MethodName, Exception oExceptionObject )
		{
			m_oMessageLog.Log( MethodName, oExceptionObject );
		}
		#endregion
	}
}
