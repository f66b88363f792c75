/*
 * Reads one command-line argument and starts the report viewer in scheduler, client or
 * standalone-file mode. When the first argument contains '%', it is split into 5, 7 or 9 fields:
 * object ids, object names, report format ids, user id and service URL. The 7 and 9 field forms
 * add output choices for a scheduled run. Any other first argument is taken as a path to an OTR
 * file. Parsed values are kept in static fields and exposed through read-only properties. Main
 * then either builds a SchedulerContainer from them or runs MainForm, and any parse failure ends
 * the program before launch.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DrameTix;
using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraqReportViewer.Views;

namespace Peltaro.OnTraqReportViewer
{
    static public class Program
    {
        #region Command-Line Arguments with defaults

        /// <summary>
        /// Each array starts with one element so a single value can be stored at index 0. A
        /// ';'-separated list replaces the array with a new one sized to the list.
        /// </summary>
        private static int[] _objectIdArgs = new int[1];
        private static string[] _objectNameArgs = new string[1];
        /// <summary>
        /// Override column group ids are filled only from a V field in scheduler mode. They are
        /// passed to SchedulerContainer and have no property.
        /// </summary>
        private static int[] _overrideColGrpIDs = new int[1];
        private static int[] _reportFormatIdArgs = new int[1];
        private static int _userIdArg;
        /// <summary>
        /// Default service URL, replaced by the fifth '%' field whenever data is passed in.
        /// </summary>
        static private string _webrefUrlArg = "http://203.0.113.32/OnTraQReporting/OnTraQReporting.asmx?WSDL";

        // OTR viewer args:
        private static string _otrFilePath = "";

        //  Customer schedule tool args
        static string _printerName = "";
        static string _exportFile = "";

        #endregion

        /// <summary>
        /// Set only while parsing. With no arguments it keeps the enum's default value.
        /// </summary>
        private static RptViewerTypes.ReportOpenMode _report_open_mode;

        #region Public Application-Level Properties

        public static RptViewerTypes.ReportOpenMode ReportOpenMode
        {
            get { return (_report_open_mode); }
        }

        public static string OtrFilePath
        {
            get { return (_otrFilePath); }
        }

        /// <summary>
        /// Returns only the first id. For example, the field "12;34" gives ObjectId 12; the later
        /// ids reach code only through the array passed to SchedulerContainer.
        /// </summary>
        public static int ObjectId
        {
            get { return _objectIdArgs[0]; }
        }

        public static string ObjectName
        {
            get { return _objectNameArgs[0]; }
        }

        public static int ReportFormatId
        {
            get { return _reportFormatIdArgs[0]; }
        }

        public static int UserId
        {
            get { return _userIdArg; }
        }

        public static string WebRefUrl
        {
            get { return _webrefUrlArg; }
        }

        public static string ExportFile
        {
            get { return _exportFile; }
        }

        public static string PrinterName
        {
            get { return _printerName; }
        }

        #endregion

        /// <summary>
        /// One shared log receives progress and exceptions from both phases of Main.
        /// </summary>
        static private TraceMessageLog oMessageLog = 
            new TraceMessageLog("OnTraQReportViewerLog");

        #region Main App Launch Procedures
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string[] argData;
            bool quitApp = false;

            // With zero arguments, parsing is skipped, quitApp stays false and the mode keeps its
            // default, so the viewer still launches.
            bool noCmdLineArgs = args.Length == 0;

            try
            {
                oMessageLog.Log("ReportViewer Main", "Args count: " + args.Length);

                if (!noCmdLineArgs)
                {
                    if (args == null || args.Length == 0)
                    {
                        MessageBox.Show("No command line args - exiting application.",
                                        "Exiting",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        quitApp = true;
                    }
                    else if (args[0].Contains("%"))
                    {
                        // on TraQ report viewer with data passed in.
                        argData = args[0].Split('%');
                        // Field counts select the mode. Five fields is a client launch. Seven adds
                        // an output kind and value. Nine adds a second pair whose kind only counts
                        // when it is V. For example, "1;2%A;B%3%7%url" yields five fields.
                        if (argData.Length == 5 || argData.Length == 7 || argData.Length == 9)
                        {
                            // ObjectId(s)
                            if (argData[0].Contains(";"))
                            {
                                var arryOIDs = argData[0].Split(';');
                                _objectIdArgs = new int[arryOIDs.Length];

                                for (int idx = 0; idx < arryOIDs.Length; idx++)
                                {
                                    // int.Parse throws on empty or non-numeric text, such as the
                                    // empty entry left by a trailing ';' in "1;2;". The outer
                                    // catch logs it and ends the program.
                                    _objectIdArgs[idx] = int.Parse(arryOIDs[idx]);
                                }
                            }
                            else
                            {
                                _objectIdArgs[0] = int.Parse(argData[0]);
                            } // END if Object IDs
                            // ObjectName(s)
                            if (argData[1].Contains(";"))
                            {
                                // Names get their own split, and their count is not compared with
                                // the id count.
                                _objectNameArgs = argData[1].Split(';');
                            }
                            else
                            {
                                _objectNameArgs[0] = argData[1].ToString();
                            } // END ObjectName(s)
                            // Report Format ID(s)
                            if (argData[2].Contains(";"))
                            {
                                var arrRptFmtIDs = argData[2].Split(';');
                                _reportFormatIdArgs = new int[arrRptFmtIDs.Length];
                                for (int idx = 0; idx < arrRptFmtIDs.Length; idx++)
                                {
                                    _reportFormatIdArgs[idx] = int.Parse(arrRptFmtIDs[idx]);
                                }
                            }
                            else
                            {
                                _reportFormatIdArgs[0] = int.Parse(argData[2]);
                            } // END Report Format ID(s)

                            // The user id must be a single integer; a ';' list here fails to
                            // parse.
                            _userIdArg = int.Parse(argData[3]);
                            _webrefUrlArg = argData[4].ToString();

                            switch (argData.Length)
                            {
                                case 5:
                                    _report_open_mode = RptViewerTypes.ReportOpenMode.OpenFromOTClient; 

                                    oMessageLog.Log("ReportViewer Main", "GUI Viewer");
                                    break;
                                case 7:
                                case 9:
                                    string iDsString = string.Empty;
                                    _report_open_mode = RptViewerTypes.ReportOpenMode.OpenFromScheduler;
                                    // Comparisons ignore case. F stores an export file path, P a
                                    // printer name, and V override column group ids. Any other
                                    // letter sets none of them, but the mode is already scheduler.
                                    if (string.Compare(argData[5], "F", true) == 0)
                                    {
                                        _exportFile = argData[6];
                                    }
                                    else if (string.Compare(argData[5], "P", true) == 0)
                                    {
                                        _printerName = argData[6];
                                    }
                                    else if ((string.Compare(argData[5], "V", true) == 0))
                                    {
                                        iDsString = argData[6];
                                    }

                                    // In the nine-field form, a V in the eighth field replaces any
                                    // ids taken from the seventh. For example, "F%out.pdf%V%4;5"
                                    // sets the export file and override ids 4 and 5.
                                    if (argData.Length == 9 && (string.Compare(argData[7], "V", true) == 0))
                                    {
                                        iDsString = argData[8];
                                    }
                                    // An empty id string leaves _overrideColGrpIDs as its default
                                    // one-element array holding 0.
                                    if (iDsString.Length > 0)
                                    {
                                        if (iDsString.Contains(";"))
                                        {
                                            var arryODs = iDsString.Split(';');
                                            _overrideColGrpIDs = new int[arryODs.Length];

                                            for (int idx = 0; idx < arryODs.Length; idx++)
                                            {
                                                _overrideColGrpIDs[idx] = int.Parse(arryODs[idx]);
                                            }
                                        }
                                        else
                                        {
                                            _overrideColGrpIDs[0] = int.Parse(iDsString);
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Any other field count shows a message, logs it and stops before
                            // anything is launched.
                            string invalidArg = "Invalid number of command line args:  " +
                                                 args.Length.ToString() + " - exiting application.";
                            MessageBox.Show(invalidArg,
                                            "Exiting",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Information);

                            oMessageLog.Log("ReportViewer Main", invalidArg);

                            quitApp = true;
                        } // END if invalid args lenth
                    }
                    else
                    {
                        // open OTR file named in command line arg.
                        _otrFilePath = args[0].ToString();
                        // A first argument without '%' must name an existing file. Otherwise the
                        // program quits without opening a viewer.
                        if (File.Exists(_otrFilePath))
                        {
                            _report_open_mode = RptViewerTypes.ReportOpenMode.OpenFromStandaloneLaunch;
                        }
                        else
                        {
                            if (_report_open_mode != RptViewerTypes.ReportOpenMode.OpenFromScheduler)
                            {
                                MessageBox.Show("Invalid command line arg for file path - exiting application.",
                                                "Exiting",
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Error);
                            }
                            quitApp = true;
                        } // END If File.Exists
                    } // END if 
                }
            }
            catch (Exception exc)
            {
                oMessageLog.Log("Main", exc);

                // The scheduler mode is assigned before the optional fields are parsed. A failure
                // after that point is only logged, with no dialog waiting for a user during an
                // unattended run.
                if (_report_open_mode != RptViewerTypes.ReportOpenMode.OpenFromScheduler)
                {
                    MessageBox.Show("Invalid command line arg - exiting application.\n" + exc.Message,
                                    "Exiting",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                }
                quitApp = true;
            }

            // No message loop has started yet, so returning here ends Main without creating a
            // form.
            if (quitApp)
            {
                System.Windows.Forms.Application.Exit();
                return;
            }

            try
            {
                // Scheduler mode constructs a SchedulerContainer from every parsed value and logs
                // completion once the constructor returns. No form or message loop is started in
                // this mode.
                if (_report_open_mode == RptViewerTypes.ReportOpenMode.OpenFromScheduler)
                {
                    SchedulerContainer sc = 
                        new SchedulerContainer(_objectIdArgs, _objectNameArgs, _reportFormatIdArgs,
                                               _overrideColGrpIDs, _userIdArg,
                                               _webrefUrlArg, _exportFile, _printerName);

                    oMessageLog.Log("Main", "Finished Scheduled Report");
                }
                else
                {
                    // Client and standalone modes show MainForm. These two settings must be
                    // applied before the first window is created, which is why they come before
                    // Run.
                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                    System.Windows.Forms.Application.Run(new MainForm());
                }
            }
            catch (Exception exc)
            {
                // Failures while opening or running the report are logged. A dialog is shown only
                // outside scheduler mode, the same way parse errors are handled.
                oMessageLog.Log("Main", exc);
                if (_report_open_mode != RptViewerTypes.ReportOpenMode.OpenFromScheduler)
                {
                    MessageBox.Show("Failure while opening report- exiting application.\n" + exc.Message,
                                    "Exiting",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                }

            }
        }
        #endregion
    }
}
