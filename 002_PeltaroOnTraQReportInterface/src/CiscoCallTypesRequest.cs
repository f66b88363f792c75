/*
 * Request-and-result object for call types: RequestMode and CiscoSwitchNumber describe the query,
 * and CallTypesListXML, ReturnCode and ErrorMessage carry the outcome.
 */
namespace Peltaro.OnTraQReportInterface
{
	public class CiscoCallTypesRequest 
	{
		public enum enmCallTypesReturnCode
		{
			Successful = 0,
			UnsuccessfulException = 1
		}

		public enum enmCallTypesRequestMode
		{
			RetrieveRequest = 0
		}

		private enmCallTypesRequestMode _requestMode;
		/// <summary>
		/// Exposed as CiscoSwitchNumber; unlike the other request classes here, this one carries no
		/// logged-on user id.
		/// </summary>
		private int _switch_number;
		private string _call_types_list;
		/// <summary>
		/// Starts as Successful (0) because that is the enum's zero value.
		/// </summary>
		private enmCallTypesReturnCode _returnCode;
		private string _errorMessage;

		public enmCallTypesRequestMode RequestMode
		{
			get{ return _requestMode; }
			set{ _requestMode = value; }
		}

		public int CiscoSwitchNumber
		{
			get{ return _switch_number; }
			set{ _switch_number = value; }
		}

		public string CallTypesListXML
		{
			get{ return _call_types_list; }
			set{ _call_types_list = value; }
		}

		public enmCallTypesReturnCode ReturnCode
		{
			get{ return _returnCode; }
			set{ _returnCode = value; }
		}

		public string ErrorMessage
		{
			get{ return _errorMessage; }
			set{ _errorMessage = value; }
		}

		public CiscoCallTypesRequest() {}
	}
}
