/*
 * Appends timestamped lines to a per-day text file named from a prefix and the entry's date, kept
 * in an OnTraQ folder under the common application data directory. Each entry checks whether the
 * day has changed. If it has, the old writer is closed, the new path is built and, when that file
 * does not exist yet, same-prefix files that are too old are deleted. Calls on one instance are
 * serialised by lock(this), and a byte-range lock on the file coordinates with other handles
 * sharing it. Any failure sends the error and the intended line to the Windows Application event
 * log instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace DrameTix
{
    public class TraceMessageLog : IDisposable
    {
        /// <summary>
        /// m_logWriter wraps m_fileStream, and closing the writer also closes the stream. Both are
        /// recreated on the next write after a close.
        /// </summary>
        private StreamWriter m_logWriter = null;
        private FileStream m_fileStream = null;
        private string m_filePrefix = "DebugTrace";
        /// <summary>
        /// Retention in days. Initialize only accepts values above 1, so 0 or 1 leaves the default
        /// of 7.
        /// </summary>
        private int m_daysSaved = 7;
        /// <summary>
        /// When false, the file is opened and closed around every entry. When true, the writer
        /// stays open until Close or Dispose.
        /// </summary>
        private bool m_keep_open = false;

        private string m_log_file_name = null;
        /// <summary>
        /// Stays at default(DateTime) until the first entry; the null m_log_file_name forces the
        /// first file open regardless.
        /// </summary>
        private DateTime m_log_date;

        #region Constructors

        public TraceMessageLog()
        {
            Initialize(null, 7, false);
        }

        public TraceMessageLog(string log_file_prefix)
        {
            Initialize(log_file_prefix, 7, false);
        }

        public TraceMessageLog(string log_file_prefix, bool keep_open)
        {
            Initialize(log_file_prefix, 7, keep_open);
        }

        public TraceMessageLog(string log_file_prefix, int days)
        {
            Initialize(log_file_prefix, days, false);
        }

        public TraceMessageLog(string log_file_prefix, int days, bool keep_open)
        {
            Initialize(log_file_prefix, days, keep_open);
        }

        /// <summary>
        /// A null or empty prefix keeps "DebugTrace".
        /// </summary>
        private void Initialize(string log_file_prefix, int days, bool keep_open)
        {
            if ((log_file_prefix != null) && (log_file_prefix.Length > 0))
            {
                m_filePrefix = log_file_prefix;
            }

            if (days > 1)
            {
                m_daysSaved = days;
            }

            m_keep_open = keep_open;
        }
        #endregion  // end Constructors

        #region Logging Methods

        public void Log(string method_name, string msg)
        {
            Log(method_name, DateTime.Now, msg);
        }

        /// <summary>
        /// Capacity is sized from the message and stack trace so the builder need not grow. A null
        /// exception logs "Exception: (null)".
        /// </summary>
        public void Log(string method_name, Exception an_exception)
        {
            StringBuilder msg;

            if (an_exception != null)
            {
                msg = new StringBuilder(200 + an_exception.Message.Length + (an_exception.StackTrace ?? String.Empty).Length);
            }
            else
            {
                msg = new StringBuilder(200);
            }

            GetExceptionString(an_exception, msg);

            Log(method_name, DateTime.Now, msg.ToString());
        }

        /// <summary>
        /// A null or empty msg falls back to the exception-only overload, so the line then has no
        /// "Message:" part.
        /// </summary>
        public void Log(string method_name, string msg, Exception ex)
        {
            if (!String.IsNullOrEmpty(msg))
            {
                StringBuilder err_msg;
                if (ex != null)
                {
                    err_msg = new StringBuilder(200 + msg.Length + ex.Message.Length + (ex.StackTrace ?? String.Empty).Length);
                }
                else
                {
                    err_msg = new StringBuilder(200 + msg.Length);
                }

                err_msg.Append("Message: ");
                err_msg.Append(msg);
                err_msg.Append(" ");
                GetExceptionString(ex, err_msg);
                Log(method_name, DateTime.Now, err_msg.ToString());
            }
            else
            {
                Log(method_name, ex);
            }
        }

        protected void GetExceptionString(Exception an_exception, StringBuilder msg)
        {
            if (an_exception != null)
            {
                msg.Append("Exception: ");
                msg.Append(an_exception.Message);
                msg.Append("  StackTrace: ");
                msg.Append(an_exception.StackTrace);
            }
            else
            {
                msg.Append("Exception: (null)");
            }
        }

        /// <summary>
        /// The file is chosen from local_time's date, not from the clock, so an entry with an
        /// earlier timestamp goes into that day's file. Exceptions never leave this method; they
        /// are caught and sent to the event log.
        /// </summary>
        public void Log(string method_name, DateTime local_time, string msg)
        {
            lock (this)
            {
                try
                {
                    DateTime date = local_time.Date;

                    //  Verify that we are currently logging to the current log file.  
                    //  If necessary, open a new log file.
                    if (!(m_log_date.Equals(date)) || (m_log_file_name == null))
                    {
                        //  New log file so close the current one
                        //  if it is open.
                        if (m_logWriter != null)
                        {
                            m_logWriter.Close();
                            m_logWriter = null;
                        }

                        //  Save the date so we can detect the
                        //  date change later.
                        m_log_date = date;

                        //  Build the path of the log file.
                        string log_file_directory = Path.Combine(
                            (Environment.GetFolderPath(
                                Environment.SpecialFolder.CommonApplicationData)),
                                "OnTraQ");

                        //  Create the log file subdirectory if necessary.
                        if (!Directory.Exists(log_file_directory))
                        {
                            Directory.CreateDirectory(log_file_directory);
                        }

                        //  Build the log file name and path.
                        string log_file_name =
                            String.Format("{0}{1:d4}{2:d2}{3:d2}.log",
                                          m_filePrefix, date.Year, date.Month, date.Day);

                        m_log_file_name = Path.Combine(log_file_directory, log_file_name);

                        //  If the log file does not exist,
                        //  delete all previous log files past their
                        //  expiration date if there are any.
                        if (!File.Exists(m_log_file_name))
                        {
                            //  Build a DirectoryInfo object for the log directory.
                            DirectoryInfo log_directory = new DirectoryInfo(log_file_directory);

                            //  Get a list of all the log files.
                            FileInfo[] fileSets = log_directory.GetFiles(m_filePrefix + "*.log");
                            foreach (FileInfo fileInfo in fileSets)
                            {
                                // Age is compared against midnight of the entry's date. With 7
                                // days kept, a file last written at 10:00 seven days earlier
                                // survives, because 10:00 on the entry's date is not before
                                // midnight; one last written eight days earlier is deleted. The
                                // new file is not on disk yet, so it is never in this list.
                                if ((fileInfo.LastWriteTime.AddDays(m_daysSaved)) < date)
                                {
                                    fileInfo.Delete();
                                }
                            }
                        }
                    } // end open a new log file

                    //  If necessary, open a stream into the log file.
                    if ((m_log_file_name != null) && (m_logWriter == null))
                    {
                        // OpenOrCreate leaves the position at 0, so the later seek to the end is
                        // what makes each write an append. FileShare.ReadWrite lets other handles
                        // open the same file, and WriteThrough asks the system to write through
                        // its cache.
                        m_fileStream = new FileStream(m_log_file_name, FileMode.OpenOrCreate, FileAccess.Write,
                                                 FileShare.ReadWrite, 2000, FileOptions.WriteThrough);
                        m_logWriter = new StreamWriter(m_fileStream);
                    }

                    //  If necessary, lock and write to the log file.
                    if (m_logWriter != null)
                    {
                        // file_len is kept so Unlock releases exactly the range that was locked,
                        // even though the write makes the file longer.
                        long file_len = 0;
                        bool retry = true;
                        // Sleeps 1 ms and retries for as long as Lock throws IOException, which
                        // happens while another handle holds an overlapping lock. There is no
                        // retry limit.
                        while (retry == true)
                        {
                            try
                            {
                                file_len = m_fileStream.Length;
                                m_fileStream.Lock(0, file_len);
                                retry = false;
                            }
                            catch (IOException)
                            {
                                retry = true;
                                Thread.Sleep(1);
                            }
                        }

                        try
                        {
                            // position at the end of the file to start appending
                            m_fileStream.Seek(0, SeekOrigin.End);

                            string msg_line;
                            msg_line = local_time.ToString("HH:mm:ss") + " " + method_name + ": " + msg;

                            //  Write to the log file.
                            m_logWriter.WriteLine(msg_line);
                            m_logWriter.Flush();

                            //  We have to set the last write time or we don't know when the
                            //  file is no longer current.
                            File.SetLastWriteTime(m_log_file_name, DateTime.Now);
                        }
                        finally
                        {
                            //  Unlock the current log file.
                            m_fileStream.Unlock(0, file_len);
                        }
                    }

                    //  IF necessary, close the log file.
                    if (m_keep_open == false)
                    {
                        // The writer is nulled so that the next entry reopens the file through the
                        // check above.
                        m_logWriter.Close();
                        m_logWriter = null;
                    }
                    else
                    {
                        m_logWriter.Flush();
                    }
                }
                catch (Exception ex)
                {
                    // The error text is written as an Error entry and the lost line as an
                    // Information entry, so the line survives even when the file cannot be
                    // written.
                    WriteToEventLog(ex.Message, EventLogEntryType.Error);
                    WriteToEventLog(method_name + ": " + msg, EventLogEntryType.Information);
                }
            }
        }

        /// <summary>
        /// Releases the writer. m_log_file_name is kept, so the next Log call reopens the same
        /// file.
        /// </summary>
        public void Close()
        {
            lock (this)
            {
                if (m_logWriter != null)
                {
                    m_logWriter.Close();
                    m_logWriter.Dispose();
                    m_logWriter = null;
                }
            }
        }

        private void WriteToEventLog(string strLogEntry, EventLogEntryType eType)
        {
            // The source "OnTraQ Logging" is registered under the Application log on first use.
            // Entries go to the local machine with event id 1000, and any exception here is
            // swallowed.
            string eventSource = "OnTraQ Logging";
            string eventLog = "Application";
            string machineName = ".";
            try
            {
                if (!EventLog.SourceExists(eventSource))
                {
                    //  Create our own EventSource with category info.
                    EventSourceCreationData eventSourceCreationData = new EventSourceCreationData(eventSource, eventLog);
                    EventLog.CreateEventSource(eventSourceCreationData);
                }
                EventLog systemEventLogOject = new EventLog(eventLog, machineName, eventSource);
                systemEventLogOject.WriteEntry(strLogEntry, eType, 1000);
            }
            catch (Exception)
            {
                //  The event log doesn't really mean much if it
                //  is not there or throws and exception.
            }
        }

        #endregion // Logging Methods

        /// <summary>
        /// Monitor locks are reentrant, so Close taking the same lock inside this one does not
        /// deadlock. Clearing m_log_file_name does not stop later Log calls: the next one rebuilds
        /// the path and runs the old-file cleanup check again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                Close();
                m_log_file_name = null;
            }
        }
    }
} // end namespace DrameTix
