/*
 * Reads the "VersionNo" entry from the application's configuration settings and turns it into a
 * version string.
 */
#region Namespace Declarations
using System;
using System.Configuration;
#endregion Namespace Declarations

namespace Peltaro.OnTraqReportViewer.Common
{
  public class AppSettings
  {
    #region Public Properties
    public string VersionNumber
    {
      get
      {
        string sVal;
        try
        {
          AppSettingsReader oReader = new AppSettingsReader();
          sVal = oReader.GetValue("VersionNo", typeof(string)).ToString();
        }
        catch (Exception e)
        {
          string s;
          s = e.Message;
          // Any failure, such as a missing VersionNo key, lands here, so the getter never throws
          // and returns the literal "Unknown".
          sVal = "Unknown";
        }
        return sVal;
      }
    }
    #endregion Public Properties
  }

}
