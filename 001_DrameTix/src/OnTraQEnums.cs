/*
 * Enumerations and delegate types for the server and its clients: option ids, severity levels,
 * client preference kinds, event categories and types, component state notifications, monitored
 * value kinds, request actions, user roles, operation results, call activities, agent states and
 * custom categories. Several enums keep sentinel members such as ALL, NONE, UNDEFINED or UNKNOWN
 * beside the real values. Some also place marker values that bracket a range of related members.
 * Every member carries an explicit number.
 */
using System;

namespace DrameTix
{
	/// <summary>
	/// Callback shapes that carry a single bool or int and return nothing.
	/// </summary>
	public delegate void BoolDelegate(bool b1);

	public delegate void IntDelegate(int int1);

	public delegate void SimpleDelegate(int SessionID);

	/// <summary>
	/// Ids run without gaps from 1 to 44 and no member has the value 0, so
	/// default(OptionDefinitionType) is an unnamed value.
	/// </summary>
	public enum OptionDefinitionType : int
	{
		SWITCH_FEATURE_ACCESS_4000 = 1,
		ASCII_FILE_LOCATION = 2,
		LAST_STORE_DATE_ASCII_FILE_LOCATION = 3,
		LAST_STORE_DATE_COMPRESSION_MODELS = 4,
		DEFAULT_VOICESTREAM_BANDWIDTH = 5,
		DATABASE_RECALCULATE_REQUEST = 6,
		WEBAGENT_IP_LISTENER_PORT = 7,
		WEBAGENT_FILE_TIMEOUT = 8,
		SWITCH_AMO_DATA_COLLECTION_4000 = 9,
		SWITCH_CPU_LOAD_COLLECTION_4000 = 10,
		SWITCH_AUTO_CDR_CONFIG_4000 = 11,
		ACCOUNT_CDR_ORGANZATION_FILE_LOCATION = 12,
		ACCOUNT_CDR_ORGANZATION_MODIFIED_TIME = 13,
		SWITCH_USE_PASSIVE_FTP = 14,
		WEB_REPORT_SCHEDULE_REQUEST_URL = 15,
		DOTNET_REPORT_SCHEDULE_REQUEST_URL = 16,
		ACCOUNT_ALLOW_PIN_IN_CDR_REPORTS = 17,
		LICENSE_EXCEEDED_DATE = 18,
		LICENSE_EXCEEDED_DAYS_GRACE = 19,
		SWITCH_CDR_DATA_FILE_NAME = 20,
		SWITCH_NODE_ACCESS_CODE = 21,
		ACCOUNT_NODE_ACCESS_CODES_PREFIX = 22,
		ACCOUNT_NODE_ACCESS_CODES_LENGTH = 23,
		SWITCH_USE_SFTP = 24,
		TRAFFIC_REPORTING_WEB_SERVICE_HOST = 25,
		SWITCH_OSV_ADMIN_SERVER_HOST_OR_IP_ADDR = 26,
		SWITCH_LEAVE_CDR_FILES = 27,
		DATA_COLLECTION_BLOCKED_START_TIME = 28,
		DATA_COLLECTION_BLOCKED_END_TIME = 29,
		DISCOVER_SIP_PHONE_GATEWAYS = 30,
		CONFIG_DATA_DIRECTORY = 31,
		DASHBOARD_REPORT_VIEWER_URL = 32,
		DASHBOARD_REPORT_SERVICE_URL = 33,
		DASHBOARD_RESTRICT_SCHEDULED_REPORTS = 34,
		ENABLE_NETWORK_QOS_REPORTS = 35,
		DISABLE_RESET_PASSWORD_REMINDER = 36,
		SWITCH_CONFIGURATION_PENDING = 37,
		TOTALVIEW_INTEGRATION_ENABLED = 38,
		TOTALVIEW_HOSTNAME_OR_IP_ADDRESS = 39,
		GATEWAY_SNMP_COMMUNITY_STRING = 40,
		MAXIMUM_PAST_INTERVALS_CALCULATED = 41,
		VIRTUAL_TRUNK_GROUPS_ENABLED = 42,
		CDR_ORGANIZATION_DOWNLOAD_FROM_SWITCH = 43,
		ONTRAQ_LICENSE_EXCEEDED_DATE = 44
	}

	/// <summary>
	/// Members rise with severity, so comparing their integer casts orders them from NO_SEVERITY up
	/// to HIGH_SEVERITY.
	/// </summary>
	public enum SeverityLevel : int
	{
		NO_SEVERITY = 0,
		LOW_SEVERITY = 1,
		MEDIUM_SEVERITY = 2,
		HIGH_SEVERITY = 3
	}

	/// <summary>
	/// None, at 0, is the default value of this enum.
	/// </summary>
	public enum ActivityLogSeverityDirection : int
	{
		None = 0,
		MoreSevere = 1,
		LessSevere = 2
	}

	public enum ClientPreferenceType : int
	{
		General = 0,
		ServiceGroupPerformanceLayout = 1,
		AgentTeamPerformanceLayout = 2
	}

	/// <summary>
	/// ALL is 0, which is also the default value of the enum.
	/// </summary>
	public enum eventCategory : int
	{
		ALL = 0,
		AGENT_STATE = 1,
		THRESHOLD_ALARM = 2,
		GENERAL_SYSTEM_EVENT = 3,
		SECOND_LINE_EVENTS = 4
	}

	/// <summary>
	/// Values fall into bands: agent state events 1 to 9, second line events 50 to 52 after the
	/// START_SECOND_LINE_EVENTS marker at 49, general events 100 to 116 closed by
	/// END_GENERAL_EVENTS at 199, and threshold alarm events 1000 to 1017 after the
	/// START_THRESHOLD_ALARM_EVENTS marker at 999. A range test against the markers can pick out a
	/// band.
	/// </summary>
	public enum eventType
	{
		ALL = 0,
		AGENT_LOGGED_IN = 1,
		AGENT_LOGGED_OUT = 2,
		AGENT_IN_TALK = 3,
		AGENT_IN_WORK = 4,
		AGENT_IS_IDLE = 5,
		AGENT_IS_UNAVAILABLE = 6,
		AGENT_ON_OUTGOING_NONACD_CALL = 7,
		AGENT_ON_INCOMING_NONACD_CALL = 8,
		AGENT_IN_OTHER_STATE = 9,
		START_SECOND_LINE_EVENTS = 49,
		SECOND_LINE_CALL_IN = 50,
		SECOND_LINE_CALL_OUT = 51,
		SECOND_LINE_ACD_CALL = 52,
		SERVER_STARTUP = 100,
		DATA_MODEL_STARTED = 101,
		DATA_MODEL_STOPPED = 102,
		SERVER_LOST_CONNECTION_TO_SWITCH = 103,
		SERVER_CONNECTED_TO_SWITCH = 104,
		IPDA_START_EMERGENCY_MODE = 105,
		IPDA_END_EMERGENCY_MODE = 106,
		DATABASE_DISCONNECTED = 107,
		DATABASE_RECONNECTED = 108,
		STARTED_MONITORING = 109,
		STOPPED_MONITORING = 110,
		UNABLE_TO_MONITOR = 111,
		Emergency = 112,
		Supervisor = 113,
		NonACDAssist = 114,
		PersonalCallReceived = 115,
		PersonalCallMade = 116,
		END_GENERAL_EVENTS = 199,
		START_THRESHOLD_ALARM_EVENTS = 999,
		AGENT_IDLE_TIME = 1000,
		AGENT_WORK_TIME = 1001,
		AGENT_TALK_TIME = 1002,
		AGENT_UNAVAILABLE_TIME = 1003,
		AGENT_NONACD_TIME = 1004,
		AGENT_OTHER_TIME = 1005,
		/// <summary>
		/// These threshold alarm types mirror members of ValueType, but not by a fixed offset.
		/// SVC_GROUP_SVC_LEVEL_QTR_HOUR is 1006 against 0 and SVC_GROUP_TOTAL_CALLS_IN_QUEUE is
		/// 1014 against 8, yet SVC_GROUP_OLDEST_CALL is 1015 against SvcGroup_AgeOfOldestCall at
		/// 14. Converting between them therefore needs a lookup rather than arithmetic.
		/// </summary>
		SVC_GROUP_SVC_LEVEL_QTR_HOUR = 1006,
		SVC_GROUP_SVC_LEVEL_HOUR = 1007,
		SVC_GROUP_SVC_LEVEL_SESSION = 1008,
		SVC_GROUP_SVC_LEVEL_DAY = 1009,
		SVC_GROUP_AVG_QUEUE_TIME_QTR_HOUR = 1010,
		SVC_GROUP_AVG_QUEUE_TIME_HOUR = 1011,
		SVC_GROUP_AVG_QUEUE_TIME_SESSION = 1012,
		SVC_GROUP_AVG_QUEUE_TIME_DAY = 1013,
		SVC_GROUP_TOTAL_CALLS_IN_QUEUE = 1014,
		SVC_GROUP_OLDEST_CALL = 1015,
		SVC_GROUP_TOTAL_AGENTS_LOGGED_IN = 1016,
		SVC_GROUP_AGENTS_IN_IDLE = 1017,
		/// <summary>
		/// NONE, at 10000, sits above every band.
		/// </summary>
		NONE = 10000
	}

    /// <summary>
    /// Used to indicate what component of the server should receive a resource state change.
    /// The client indicates this when it subscribes or unsubscribes to the server. The server
    /// uses this list to record which clients are interrested in what state changes.
    /// </summary>
	public enum ComponentState
	{
		DATA_MODEL_STARTED = 0,
		DATA_MODEL_STOPPED = 1,
		CAP_LINK_DOWN = 2,
		CAP_LINK_UP = 3,
		CAP_LINK_INIT_COMPLETE = 4,
		DATABASE_DISCONNECTED = 5,
		DATABASE_RECONNECTED = 6,
		CONNECTION_UP = 7,
		CONNECTION_DOWN = 8,
		CONNECTION_INIT_COMPLETE = 9,
		CONNECTION_LOGGED_OUT = 10,
		CLIENT_LOGGED_OUT = 11,
		IPDA_START_EMERGENCY_MODE = 12,
		IPDA_END_EMERGENCY_MODE = 13
	}

	/// <summary>
	/// Inside namespace DrameTix this type hides System.ValueType, so the bare name ValueType here
	/// refers to this enum. The system type must be written out in full as System.ValueType.
	/// </summary>
	public enum ValueType
	{
		SvcGroup_SvcLevel_QtrHour = 0,
		SvcGroup_SvcLevel_Hour = 1,
		SvcGroup_SvcLevel_Session = 2,
		SvcGroup_SvcLevel_Day = 3,
		SvcGroup_AvgQueueTimeQtrHour = 4,
		SvcGroup_AvgQueueTimeHour = 5,
		SvcGroup_AvgQueueTimeSession = 6,
		SvcGroup_AvgQueueTimeDay = 7,
		SvcGroup_TotalCallsInQueue = 8,
		/// <summary>
		/// The five band members run consecutively from 9 to 13, between the total count and the
		/// age of the oldest call.
		/// </summary>
		SvcGroup_NumberOfCallsInQueue_Band1 = 9,
		SvcGroup_NumberOfCallsInQueue_Band2 = 10,
		SvcGroup_NumberOfCallsInQueue_Band3 = 11,
		SvcGroup_NumberOfCallsInQueue_Band4 = 12,
		SvcGroup_NumberOfCallsInQueue_Band5 = 13,
		SvcGroup_AgeOfOldestCall = 14,
		SvcGroup_TotalAgentsLoggedIn = 15,
		SvcGroup_AgentsInTalk = 16,
		SvcGroup_AgentsInWork = 17,
		SvcGroup_AgentsInUnavailable = 18,
		SvcGroup_AgentsInIdle = 19,
		SvcGroup_AgentsInNonACD = 20,
		SvcGroup_AgentsInOther = 21,
		SvcGroup_AllAgentStates = 22,
		SvcGroup_EstimatedWaitTime = 23,
		SvcGroup_AvgAnswerTimeQtrHour = 24,
		SvcGroup_AvgAnswerTimeHour = 25,
		SvcGroup_AvgAnswerTimeSession = 26,
		SvcGroup_AvgAnswerTimeDay = 27,
		SvcGroup_CallsAbandonedQtrHour = 28,
		SvcGroup_CallsAbandonedHour = 29,
		SvcGroup_CallsAbandonedSession = 30,
		SvcGroup_CallsAbandonedDay = 31,
		SvcGroup_AgentsInPrimaryOther = 32,
		SvcGroup_AgentsInSecondary = 33,
		/// <summary>
		/// None is 1000, well clear of the consecutive values 0 to 33.
		/// </summary>
		None = 1000
	}

	/// <summary>
	/// Values are not consecutive and none is 0, so default(StateRequestAction) matches no member.
	/// </summary>
	public enum StateRequestAction
	{
		ACCEPT = 65, 
		DENY = 68, 
		NONE = 78, 
		OBSOLETE = 79,
		ANY = 32
	}

	/// <summary>
	/// NONE, at 0, is the default, and the role members run from 1 to 4.
	/// </summary>
	public enum UserSecurityLevel
	{
		NONE = 0,
		SYS_ADMIN = 1,
		ACCOUNT_ADMIN = 2,
		STANDARD_USER = 3,
		REPORTS_USER = 4
	}

	/// <summary>
	/// Success is 0 and so is also the default value. Failure codes run consecutively from 1 to 35,
	/// so testing for success is a comparison with zero.
	/// </summary>
	public enum OperationResult
	{
		Success = 0,
		Fail = 1,
		InternalError = 2,
		ConnectionAlreadyLoggedIn = 3,
		ConnectionNotLoggedIn = 4,
		UserAuthFailed = 5,
		CannotConnectToHost = 6,
		ObjectNotFound = 7,
		AgentNotFound = 8,
		CannotAddAgents = 9,
		CannotAddServiceGroups = 10,
		AgentTeamNotFound = 11,
		ServiceGroupNotFound = 12,
        ServiceGroupPoolNotFound = 13,
		DuplicateRowDetected = 14,
		DatabaseFailure = 15,
		NotImplemented = 16,
		TimedOut = 17,
		NotInitialized = 18,
		InsufficientPrivlidges = 19,
		DataModelNotInitialized = 20,
		LastObjectRefNotRemoved = 21,
		ResourceNotAvailable = 22,
		MissingOrInvalidArgument = 23,
		UnknownState = 24,
		UnknownAgentID = 25,
		InvalidPhoneNumber = 26,
		UnknownExtension = 27,
		PBXCommandFailed = 28,
		WrongState = 29,
		ExtensionNotRinging = 30,
		NoCallOnExtension = 31,
		ExtensionInUse = 32,
		MaxConcurrentAgentsExceeded = 33,
		SubscriptionExpired = 34,
		LicenseExceededGraceExpired = 35
	}

	//  Call activity can be derived from the CallActivityLog.Results
	//  and from the CallActivityLog.SystemEvent00 - CallActivityLog.SystemEvent19
	public enum CallActivity
	{
		NOT_MONITORING = 0,
		IN_QUEUE = 1, 
		ABANDONED = 2, 
		SYSTEM_DISCONNECT = 3, 
		RINGING = 4,
		TALKING = 5, 
		COMPLETED_NORMALLY = 6, 
		TRANSFERRED_TO = 7, 
		ON_HOLD = 8, 
		RETRIEVED_FROM_HOLD = 9,
		EXTENSION_OFFHOOK = 10,
		OUTGOING_NON_ACD_CALL = 11, 
		INCOMING_NON_ACD_CALL = 12, 
		/// <summary>
		/// Value 13 is skipped between INCOMING_NON_ACD_CALL and DROP_FROM_CALL.
		/// </summary>
		DROP_FROM_CALL = 14, 
		TRANSFERRED_FROM = 15, 
		AGENT_DISCONNECT = 16, 
		FORWARDED = 17,
		PICKED = 18, 
		PICKED_UP = 19, 
		SENT_TO_AGENT = 20, 
		ON_CONSULT_HOLD = 21, 
		RETRIEVED_FROM_CONSULT_HOLD = 22, 
		ADDED_TO_CONFERENCE = 23, 
		DIALING = 24, 
		CONSULT_CALL = 25, 
		UNANSWERED = 26,                    
		SYSTEM_TRANSFERRED_TO = 27, 
		PARKED = 28, 
        CONSULT_TALKING = 29,
		RINGBACK_FROM_HOLD = 30, 
		CAMP_ON = 31, 
		HANG_UP = 32, 
        CONSULT_RINGING = 33,
        CALL_OUT_RINGING = 34,
        Ignored = 35,
        LostCall = 36,
        NewCall = 37,
        Busy = 38,
        Interflow = 39,
        RetrieveFailed = 40,
        Answered = 41,
        ConsulationTransfer = 42,
        Redirect = 43,
        HookFlashHold = 44,
        RetrieveParked = 45,
        TimerExpired = 46,
        Invalid = 47,
        ExitIncomingACD = 48,
        ExitIncomingFeature = 49,
        ExitOutgoingCall = 50,
        ExitInternalCall = 51,
        SecondLineLostCall = 52,
        SecondLineBusy = 53,
        SecondLineArrivedInQueue = 54,
        SecondLineNewCall = 55,
        SecondLineConsulationStarted = 56,
        /// <summary>
        /// CALL_OVER_NO_MORE_SEGMENTS and NONE lie far above the consecutive activity values, which
        /// end at 56.
        /// </summary>
        CALL_OVER_NO_MORE_SEGMENTS = 9999,
		NONE = 10000
	}

    public enum AgentState
    {
        /// <summary>
        /// UNDEFINED is -1, so default(AgentState) is LOGGED_ON at 0, not UNDEFINED. An
        /// uninitialised field of this type reads as logged on.
        /// </summary>
        UNDEFINED = -1,
        LOGGED_ON = 0,
        LOGGED_OFF = 1,
        TALK = 2,
        WORK = 3,
        IDLE = 4,
        UNAVAILABLE = 5,
        NON_ACD_CALL = 6,
        OTHER = 7
    }

    public enum CustomDisplayCategory
    {
        /// <summary>
        /// As in CustomCategory, UNKNOWN is -1, and the default value 0 is a real category,
        /// NOT_READY.
        /// </summary>
        UNKNOWN = -1,
        NOT_READY = 0,
        MEETING = 1,
        TRAINING = 2,
        ASSIGNMENT = 3
    }

    public enum CustomCategory
    {
        /// <summary>
        /// default(CustomCategory) is OFFLINE, not UNKNOWN.
        /// </summary>
        UNKNOWN = -1,
        OFFLINE = 0,
        PRIMARY = 1,
        SECONDARY = 2
    }
}
