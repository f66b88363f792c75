using System.Drawing;

namespace Peltaro.OnTraqReportViewer.Common
{
	#region RptViewerTypes class

	///
	///<summary>
	///	This class defines the chart types used throughout the Report Viewer software.
	///</summary>
	/// 
	public class RptViewerTypes
	{
		public RptViewerTypes() {}

		#region TemplateType class

		///
		///<summary>
		///	This class defines the Template types used throughout the Report Viewer software.
		///</summary>
		/// 
		public class TemplateType
		{
			/// <summary>
			/// Folder and default flags are stored as the strings "1" and "0", not as bools, so a
			/// comparison must use these constants against the stored text.
			/// </summary>
			public const string IsFolderType    = "1";
			public const string NotFolderType   = "0";

			public const string IsDefaultType   = "1";
			public const string NotDefaultType  = "0";

			public TemplateType() {}
		}

		#endregion class TemplateType

		#region CriteriaTypes class

		///
		///<summary>
		///	This class defines the Criteria Option types used throughout the Report Viewer software.
		///</summary>
		/// 
		public class CriteriaTypes
		{
			public CriteriaTypes() {}

			#region AccessLevelType class

			///
			///<summary>
			///	This class defines the Access Level types used throughout the Report Viewer software.
			///</summary>
			/// 
			public class AccessLevelType
			{
				/// <summary>
				/// Access level is a single-letter code, "S" for shared and "P" for private; any
				/// other letter matches neither constant.
				/// </summary>
				public const string SharedAccess  = "S";
				public const string PrivateAccess = "P";

				public AccessLevelType() {}
			}

			#endregion class AccessLevelType

			#region NLastUnitTypeDesc class

			///
			///<summary>
			///	This class defines the NLastUnit types used throughout the Report Viewer software.
			///</summary>
			/// 
			public class NLastUnitTypeDesc
			{
				/// <summary>
				/// These are display captions for the NLastUnitType members, listed in the same
				/// order: Days, Weeks, Months.
				/// </summary>
				public const string DaysDesc    = "Day(s)";
				public const string WeeksDesc   = "Week(s)";
				public const string MonthsDesc  = "Month(s)";

				public NLastUnitTypeDesc() {}
			}

			#endregion class NLastUnitTypeDesc

			#region TimePerPrimaryNonAllType class

			///
			///<summary>
			///	This class defines the Time per Primary/Non-Primary/All Option types used throughout the Report Viewer software.
			///</summary>
			/// 
			public class TimePerPrimaryNonAllType
			{
				/// <summary>
				/// Display text for TimePeriodsPrimaryNonAllType. That enum also has a None member,
				/// which has no caption here.
				/// </summary>
				public const string AllTimePer        = "All";
				public const string PrimaryTimePer    = "Primary";
				public const string NonPrimaryTimePer = "Non-Primary";

				public TimePerPrimaryNonAllType() {}
			}

			#endregion class TimePerPrimaryNonAllType

			#region ReptDetlWeekOrMoType class

			///
			///<summary>
			///	This class defines the Detail Option types used throughout the Report Viewer software. (Totals)
			///</summary>
			/// 
			public class ReptDetlWeekOrMoType
			{
				public const string ReptDetlWeekTotalDesc   = "Week Totals";
				public const string ReptDetlMoTotalDesc     = "Month Totals";

				public ReptDetlWeekOrMoType() {}
			}

			#endregion class ReptDetlWeekOrMoType

			#region ReptDetlOrgLevesType class

			///
			///<summary>
			///	This class defines the Detail Option types used throughout the Report Viewer software. (Organization Levels)
			///</summary>
			/// 
			public class ReptDetlOrgLevesType
			{
				/// <summary>
				/// Caption strings for organisation levels run "0" to "3" plus "Max". The
				/// ReptDetailOrganizationLevels enum instead maps Max to 0 and goes up to Level6,
				/// so caption and enum value do not line up one to one.
				/// </summary>
				public const string ReptDetlLevel0Desc = "0";
				public const string ReptDetlLevel1Desc = "1";
				public const string ReptDetlLevel2Desc = "2";
				public const string ReptDetlLevel3Desc = "3";
				public const string ReptDetlLevelMax   = "Max";

				public ReptDetlOrgLevesType() {}
			}

			#endregion class ReptDetlOrgLevesType
			// Named symbols
			public enum CurrentUnitType
			{
				Day,
				Week,
				Month,
				Year
			}

			public enum DataGroupType
			{
				Calls,
				TimePerCall,
				TimeInState,
				ServiceLevels
			}

			public enum DateSelectionType
			{
				AllAvailable ,
				Current,
				LastN ,
				DateRange
			}

			public enum NLastUnitType
			{
				Days,
				Weeks,
				Months
			}

			public enum ReportType
			{
				/// <summary>
				/// Explicit values leave gaps: agent reports use 1-4, service group reports use
				/// 10-13, other named kinds 5-9 and 14-19, and the call-type report uses 90. New
				/// kinds should keep their numbers unique within these bands.
				/// </summary>
				CurrentAgentPerformanceReport         = 1,
				HistoricalAgentPerformanceReport      = 2,
				HistoricalAgentActivityReport         = 3,
				HistoricalAgentLifeOfCallReport       = 4,
				INDIVIDUAL_STATE_REPORT               = 5,
				AUDIT                                 = 6,
				RE_REPORT                             = 7,
				RE_LOGIN                              = 8,
				PRI_IDLE_REASON                       = 9,
				CurrentServiceGroupPerformanceReport  = 10,
				HistoricalServiceGroupPerformanceReport = 11,
				HistoricalServiceGroupActivityReport  = 12,
				HistoricalServiceGroupLifeOfCallReport  = 13,
				ALL_SVGRP_INDIV_STATE_REPORT          = 14,
				ServiceLevels                         = 15,
				ServiceLevelsByGroup                  = 16,
				ServicesStaffing                      = 17,
				StaffingByGroup                       = 18,
				ActivityADP                           = 19,
			    HistoricalCiscoCallTypesReport = 90
			}

			public enum ReptDetailOrganizationLevels
			{
				/// <summary>
				/// Max is 0, the default value of this enum, so an unset field reads as Max rather
				/// than Level1.
				/// </summary>
				Max = 0,
				Level1 = 1,
				Level2 = 2,
				Level3 = 3,
				Level4 = 4,
				Level5 = 5,
				Level6 = 6
			}

			public enum ReptDetailTimeInStateFormat
			{
				/// <summary>
				/// Zero is the hour:minute:second format, so it is the default for an uninitialised
				/// field.
				/// </summary>
				HrMinSecFormat = 0,
				HourFormatNoDecimals = 1,
				HourFormatOneDecimal = 2,
				HourFormatTwoDecimals = 3
			}

			public	enum ReptDetailWeekOrMoType
			{
				WeekTotals  = 0,
				MonthTotals = 1
			 
			}
		
			public enum TimePeriodsPrimaryNonAllType
			{
				/// <summary>
				/// None = 0 is the default, meaning no time-period filter is chosen. All starts at
				/// 1.
				/// </summary>
				None			= 0,
				All             = 1,
				Primary         = 2,
				NonPrimary  	= 3
			}
		}

		#endregion class CriteriaTypes

		#region ReportColors class

		///
		/// <summary>
		///	This class defines the default Report color constants.
		/// </summary>
		///
		public class ReportColors
		{
			public ReportColors() {}

			// Report group background colors.
			public static Color LEVEL1_BACKCOLOR_BROWN    = Color.FromArgb(50, Color.DarkKhaki);
			/// <summary>
			/// Alpha values of 15-50 out of 255 give faint tints over the grid background. LEVEL1
			/// at 50 is the strongest, so deeper group levels look lighter.
			/// </summary>
			public static Color LEVEL2_BACKCOLOR_BLUE     = Color.FromArgb(15, Color.Blue);
			public static Color LEVEL3_BACKCOLOR_ORANGE   = Color.FromArgb(20, Color.Orange);
			public static Color LEVEL4_BACKCOLOR_GREEN    = Color.FromArgb(20, Color.Green);
			public static Color LEVEL5_BACKCOLOR_RED      = Color.FromArgb(15, Color.Red);
			public static Color LEVEL6_BACKCOLOR_YELLOW   = Color.FromArgb(20, Color.Yellow);
			public static Color MONTH_WEEK_OR_HOUR_BACKCOLOR_GRAY  = Color.FromArgb(20, Color.Gray);
			// Report group header colors
			public static Color CallsHeaderColor      = Color.PaleGoldenrod;
			public static Color TimePerCallHeaderColor = Color.PaleGreen;
			public static Color TimeInStateHeaderColor = Color.PowderBlue;
			public static Color ServiceLevelsHeaderColor = Color.Pink;
			public static Color ActivityHeaderColor = Color.PaleVioletRed;
			public static Color LifeOfCallHeaderColor = Color.PaleTurquoise;
		}


		#endregion ReportColors

		#region ChartTypes class

		///
		/// <summary>
		///	This enum defines how Charts are created throughout the Report Viewer software.
		/// </summary>
		///
		public enum ChartCreationType
		{
			/// <summary>
			/// Zero is ad hoc, so a chart whose creation type is never set counts as ad hoc.
			/// </summary>
			CreatedFromAdHoc    = 0,
			CreatedFromTemplate = 1
		}

		#endregion ChartTypes class

		#region ReportOpenModes class

		///
		/// <summary>
		///	This enum defines the Report openning modes used throughout the Report Viewer software.
		/// </summary>
		///
		public enum ReportOpenMode
		{
			OpenFromDialogMode    = 0,
			OpenFromStandaloneLaunch   = 1,
			OpenFromOTClient      = 2,
			OpenFromScheduler     = 3
		}

		#endregion ReportOpenModes class
	}

	/// <summary>
	/// Ids of the two fixed rows at the top of the Cisco call type list. Both are at most 0, so
	/// they are never sent on as call type ids.
	/// </summary>
	public enum CCTRpt_CCTID
	{
		CCTRpt_CCTID_ClearIt = 0,
		CCTRpt_CCTID_All = -1
	}

	#endregion  RptViewerTypes class
}
