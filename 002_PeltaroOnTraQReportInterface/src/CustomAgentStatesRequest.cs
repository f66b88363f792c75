/*
 * Serializable request object for custom agent states: RequestMode, AcdObjId and AcdSystem
 * describe the query, and CustomAgentStatesListXML, ReturnCode and ErrorMessage hold the outcome.
 */
using System;

namespace Peltaro.OnTraQReportInterface
{
	[Serializable()]
	public class CustomAgentStatesRequest 
	{
		public enum enmCustomAgentStatesReturnCode
		{
			Successful = 0,
			UnsuccessfulException = 1
		}

		public enum enmCustomAgentStatesRequestMode
		{
			RetrieveRequest = 0
		}

		private enmCustomAgentStatesRequestMode _requestMode;
		private int _acd_obj_id;
		/// <summary>
		/// A string, not a typed list; nothing in this class parses it.
		/// </summary>
		private string _custom_agent_states_list;
		/// <summary>
		/// Starts as Successful (0), the enum's zero value.
		/// </summary>
		private enmCustomAgentStatesReturnCode _returnCode;
		private string _errorMessage;
		/// <summary>
		/// Starts at the AcdSystemType zero value until a caller sets it.
		/// </summary>
		private DrameTix.AcdSystemType _acdSystem;


		public enmCustomAgentStatesRequestMode RequestMode
		{
			get{ return _requestMode; }
			set{ _requestMode = value; }
		}

		public int AcdObjId
		{
			get{ return _acd_obj_id; }
			set{ _acd_obj_id = value; }
		}

		public string CustomAgentStatesListXML
		{
			get{ return _custom_agent_states_list; }
			set{ _custom_agent_states_list = value; }
		}

		public enmCustomAgentStatesReturnCode ReturnCode
		{
			get{ return _returnCode; }
			set{ _returnCode = value; }
		}

		public string ErrorMessage
		{
			get{ return _errorMessage; }
			set{ _errorMessage = value; }
		}

		public DrameTix.AcdSystemType AcdSystem
		{
			get{ return _acdSystem; }
			set{ _acdSystem = value; }
		}

		public CustomAgentStatesRequest() {}
	}
}
