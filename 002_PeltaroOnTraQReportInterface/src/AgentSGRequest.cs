/*
 * Serializable request object for an agent's service groups: RequestMode, LoggedOnUserId and
 * AgentId describe the query, and AgentSvcGroupListXML, ReturnCode and ErrorMessage carry the
 * outcome.
 */
using System;

namespace Peltaro.OnTraQReportInterface
{
	[Serializable()]
	public class AgentSGRequest 
	{
		public enum enmAgentSGReturnCode
		{
			Successful = 0,
			UnsuccessfulException = 1
		}

		public enum enmAgentSGRequestMode
		{
			RetrieveRequest = 0
		}

		private enmAgentSGRequestMode _requestMode;
		private int _loggedOnUserId;
		private int _agentId;
		/// <summary>
		/// The group list travels as a plain string; nothing in this class parses or checks it.
		/// </summary>
		private string _agent_svc_grp_list;
		/// <summary>
		/// Starts as Successful (0), so an object nobody has filled in still reports success.
		/// </summary>
		private enmAgentSGReturnCode _returnCode;
		private string _errorMessage;

		public enmAgentSGRequestMode RequestMode
		{
			get{ return _requestMode; }
			set{ _requestMode = value; }
		}

		public int LoggedOnUserId
		{
			get{ return _loggedOnUserId; }
			set{ _loggedOnUserId = value; }
		}

		public int AgentId
		{
			get{ return _agentId; }
			set{ _agentId = value; }
		}

		public string AgentSvcGroupListXML
		{
			get{ return _agent_svc_grp_list; }
			set{ _agent_svc_grp_list = value; }
		}

		public enmAgentSGReturnCode ReturnCode
		{
			get{ return _returnCode; }
			set{ _returnCode = value; }
		}

		public string ErrorMessage
		{
			get{ return _errorMessage; }
			set{ _errorMessage = value; }
		}

		public AgentSGRequest() {}

	}
}
