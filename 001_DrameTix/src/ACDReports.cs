/*
 * Enumerations that describe ACD reporting: the switch and ACD system kinds, the time granularity
 * of report data, report definition ids, access object kinds and levels, ANI/DNIS filter rules,
 * ACD object kinds, life-of-call hour filters and number translation operations. Every member has
 * an explicit value.
 */
namespace DrameTix
{
        public enum SwitchType
	{
		UNDEFINED_TYPE = 0,
		HICOM_9006 = 1,
		SIEMENS_9200 = 2,
		HICOM_9005 = 3,
		MERID1 = 4,
		HIPATH_3000 = 5,
		HIPATH_4000 = 6,
		AVAYA = 7,
		OPENSCAPE_VOICE = 8,
		CISCO = 9
	}

	public enum AcdSystemType
	{
		UNDEFINED = 0,
		HIPATH_4000 = 1,
		OPENSCAPE_VOICE = 2,
		CISCO_UCCX = 3,
		CISCO_UCCE = 4,
		OPSFF = 5,
		Avaya = 6,
		Centrex_WWB = 7
	}

	public enum TimeDetailType
	{
		SECOND_DETAIL = 0,
		TEN_SECOND_DETAIL = 1,
		QUARTER_HOUR_DETAIL = 2,
		HOUR_DETAIL = 3,
		SESSION_DETAIL = 4,
		DAY_DETAIL = 5,
		WEEK_DETAIL = 6,
		MONTH_DETAIL = 7,
		/// <summary>
		/// MAX_DETAILS is not a granularity. It equals the count of the eight levels, 0 through 7,
		/// above it.
		/// </summary>
		MAX_DETAILS = 8
	}

	public enum ReportDefinitionTypes
	{
        /// <summary>
        /// Ids come in separate blocks: agent reports 1 to 4, service group reports 10 to 13, then
        /// 90 and 100. Code cannot assume the values are consecutive.
        /// </summary>
        CURRENT_AGENT_PERFORMANCE_REPORT = 1,
        HISTORICAL_AGENT_PERFORMANCE_REPORT = 2,
        HISTORICAL_AGENT_ACTIVITY_REPORT = 3,
        HISTORICAL_AGENT_LIFE_OF_CALL_REPORT = 4,
        CURRENT_SERVICE_GRP_PERFORMANCE_REPORT = 10,
        HISTORICAL_SERVICE_GRP_PERFORMANCE_REPORT = 11,
        HISTORICAL_SERVICE_GRP_ACTIVITY_REPORT = 12,
        HISTORICAL_SERVICE_GRP_LIFE_OF_CALL_REPORT = 13,
        HISTORICAL_SWITCH_CISCO_CALL_TYPES_REPORT = 90,
        VIRTUAL_ROOT = 100
	}

	public enum AccessObjectType
	{
		UNDEFINED = 0,
		SWITCH_ACCESS = 1,
		/// <summary>
		/// No member has the value 2.
		/// </summary>
		ACD_OBJECT_ACCESS = 3
	}

	public enum AccessUserObjectType
	{
		UNDEFINED = 0,
		USER_ACCESS = 1
	}

	public enum AccessLevel
	{
		ACCESS_PRIVATE = 0,
		ACCESS_SHARED = 1,
		NONE = 2
	}

	public enum ANI_DNIS_RuleType
	{
		NO_RULE = 32,
		ANI_RULE = 65,
		DNIS_RULE = 68
	}

	public enum ANI_DNIS_RuleOperation		// define operations applicable for the DNIS/ANI filter
	{
		ANY_LENGTH = 65,
		EQUAL_LENGTH = 69,
		LESS_THAN_OR_EQUAL_LENGTH = 76,
		GREATER_THAN_OR_EQUAL_LENGTH = 71
	}

	public enum ACDObjectType
	{
		NONE = 0,
		ACD_AGENT = 1,
		AGENT_TEAM = 2,
		ACD_GROUP = 3,
		IVR_FARM = 4,
		MULTI_AGENT_USER = 5, 
		PBX_AGENT_TEAM = 6,
        /// <summary>
        /// Values jump from 6 to 10 and from 13 to 20, and the gaps have no members.
        /// </summary>
        SERVICE_GROUP = 10,
        SERVICE_GROUP_POOL = 11,
        PRECISION_QUEUE = 12,
        WORK_GROUP = 13,
        CALL_TYPE = 20
	}

	public enum LifeOfCall_HourDayType
	{
		HOURDAY_ALL = 65, 
		HOURDAY_PRIMARY = 66,
		HOURDAY_NONPRIMARY = 78
	}

	public enum Number_Translation_Operation
	{
		REPLACE_N_DIGITS_WITH_NEW_AT_BEGINNING = 66, 
		REPLACE_N_DIGITS_WITH_NEW_AT_END = 69
	}
}
