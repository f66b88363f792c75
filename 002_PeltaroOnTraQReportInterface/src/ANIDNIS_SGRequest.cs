/*
 * Carries one group retrieval in both directions: RequestMode and LoggedOnUserId describe the
 * query, while ANIDNISGroupListXML, ReturnCode and ErrorMessage hold the outcome.
 */
namespace Peltaro.OnTraQReportInterface
{
	public class ANIDNIS_SGRequest 
	{
		public enum enmANIDNIS_SGReturnCode
		{
			Successful = 0,
			UnsuccessfulException = 1
		}

		public enum enmANIDNIS_SGRequestMode
		{
			RetrieveRequest = 0
		}

		/// <summary>
		/// RetrieveRequest is the only mode and also the enum's zero value, so a new request is
		/// already a retrieve.
		/// </summary>
		private enmANIDNIS_SGRequestMode _requestMode;
		private int _loggedOnUserId;
		private string _grp_list;
		/// <summary>
		/// Starts as Successful (0), the enum's zero value, until something assigns
		/// UnsuccessfulException.
		/// </summary>
		private enmANIDNIS_SGReturnCode _returnCode;
		private string _errorMessage;

		public enmANIDNIS_SGRequestMode RequestMode
		{
			get{ return _requestMode; }
			set{ _requestMode = value; }
		}

		public int LoggedOnUserId
		{
			get{ return _loggedOnUserId; }
			set{ _loggedOnUserId = value; }
		}

		public string ANIDNISGroupListXML
		{
			get{ return _grp_list; }
			set{ _grp_list = value; }
		}

		public enmANIDNIS_SGReturnCode ReturnCode
		{
			get{ return _returnCode; }
			set{ _returnCode = value; }
		}

		public string ErrorMessage
		{
			get{ return _errorMessage; }
			set{ _errorMessage = value; }
		}

		public ANIDNIS_SGRequest() {}
	}
}
