/*
 * Checks three DrameTix helpers with fixed inputs: the dated trace log and its removal of old
 * files, time zone conversion on both sides of daylight saving changes, and CSharpLibrary's time,
 * number and name conversions. The log test writes into the shared application data folder. It
 * therefore uses a random file prefix and deletes every file with that prefix afterwards.
 */
using System;
using System.IO;
using DrameTix;
using Xunit;

namespace ReportViewer.Tests
{
    public class DrameTixTests
    {
        [Fact]
        public void TraceMessageLogWritesDatedLinesAndRemovesExpiredLogs()
        {
            // A random prefix keeps these files apart from other logs in the same folder.
            string prefix = "RvTest" + Guid.NewGuid().ToString("N").Substring(0, 8) + "_";
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "OnTraQ");
            Directory.CreateDirectory(dir);
            string old_log = Path.Combine(dir, prefix + "20200101.log");
            string kept_log = Path.Combine(dir, prefix + "20200102.log");
            File.WriteAllText(old_log, "old");
            File.WriteAllText(kept_log, "recent");
            // Both names carry 2020 dates, so only the last write times (10 and 2 days back) tell
            // the old file from the kept one. With a keep period of 7, the first must be removed
            // and the second must stay.
            File.SetLastWriteTime(old_log, DateTime.Now.AddDays(-10));
            File.SetLastWriteTime(kept_log, DateTime.Now.AddDays(-2));
            try
            {
                TraceMessageLog log = new TraceMessageLog(prefix, 7);
                // A fixed time today gives known stamps. The log names its file by today's date
                // and stamps each line as HH:mm:ss, followed by the source and the message.
                DateTime when = DateTime.Today.AddHours(9).AddMinutes(5).AddSeconds(7);
                log.Log("Main", when, "started");
                log.Log("Main", when.AddSeconds(1), "done");
                log.Dispose();

                string today_log = Path.Combine(dir, prefix + DateTime.Today.ToString("yyyyMMdd") + ".log");
                Assert.Equal(new[] { "09:05:07 Main: started", "09:05:08 Main: done" }, File.ReadAllLines(today_log));
                Assert.False(File.Exists(old_log));
                Assert.True(File.Exists(kept_log));
            }
            finally
            {
                // This also removes today's log, which the logger created under the same prefix.
                foreach (string f in Directory.GetFiles(dir, prefix + "*"))
                    File.Delete(f);
            }
        }

        [Fact]
        public void TimeZoneUtilityConvertsBothSidesOfDaylightSavingChange()
        {
            // Central time is UTC-6, or UTC-5 under daylight saving. So 18:00 UTC is 12:00 on 13
            // March and 13:00 on 15 March, and passing false for daylight saving keeps it at
            // 12:00.
            string central = "(GMT-06:00) Central Time (US & Canada)";
            // 2021: daylight saving starts Sunday 14 March and ends Sunday 7 November.
            Assert.Equal(new DateTime(2021, 3, 13, 12, 0, 0), TimeZoneUtility.GetLocalTimeFromGMT(new DateTime(2021, 3, 13, 18, 0, 0), central, true));
            Assert.Equal(new DateTime(2021, 3, 15, 13, 0, 0), TimeZoneUtility.GetLocalTimeFromGMT(new DateTime(2021, 3, 15, 18, 0, 0), central, true));
            Assert.Equal(new DateTime(2021, 3, 15, 12, 0, 0), TimeZoneUtility.GetLocalTimeFromGMT(new DateTime(2021, 3, 15, 18, 0, 0), central, false));
            Assert.Equal(new DateTime(2021, 3, 13, 18, 0, 0), TimeZoneUtility.GetGMTFromLocalTime(new DateTime(2021, 3, 13, 12, 0, 0), central, true));
            Assert.Equal(new DateTime(2021, 3, 15, 18, 0, 0), TimeZoneUtility.GetGMTFromLocalTime(new DateTime(2021, 3, 15, 13, 0, 0), central, true));
            // The 7 November change has passed, so on the 8th noon local time is again UTC-6,
            // which is 18:00 UTC.
            Assert.Equal(new DateTime(2021, 11, 8, 18, 0, 0), TimeZoneUtility.GetGMTFromLocalTime(new DateTime(2021, 11, 8, 12, 0, 0), central, true));
            // The spring change day loses an hour and the autumn change day gains one.
            Assert.Equal(23, TimeZoneUtility.HoursInDay(new DateTime(2021, 3, 14), central, true));
            Assert.Equal(25, TimeZoneUtility.HoursInDay(new DateTime(2021, 11, 7), central, true));

            // Amsterdam is UTC+1, and UTC+2 after 28 March. So 12:00 UTC reads 13:00 on the 27th
            // and 14:00 on the 29th.
            string amsterdam = "(GMT+01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna";
            // Last Sunday of March 2021 is the 28th.
            Assert.Equal(new DateTime(2021, 3, 27, 13, 0, 0), TimeZoneUtility.GetLocalTimeFromGMT(new DateTime(2021, 3, 27, 12, 0, 0), amsterdam, true));
            Assert.Equal(new DateTime(2021, 3, 29, 14, 0, 0), TimeZoneUtility.GetLocalTimeFromGMT(new DateTime(2021, 3, 29, 12, 0, 0), amsterdam, true));
            Assert.Equal(new DateTime(2021, 3, 29, 12, 0, 0), TimeZoneUtility.GetGMTFromLocalTime(new DateTime(2021, 3, 29, 14, 0, 0), amsterdam, true));
        }

        [Fact]
        public void CSharpLibraryConvertsTimesNumbersAndNames()
        {
            CSharpLibrary lib = new CSharpLibrary();
            // 3725 seconds is 1 h 2 min 5 s. 90000 seconds gives 25 hours, so hours do not wrap at
            // a day.
            Assert.Equal("01:02:05", lib.ConvertToHrsMinsSecs(3725));
            Assert.Equal("25:00:00", lib.ConvertToHrsMinsSecs(90000));
            // In the NoPad form the sign comes first and the hours are not padded.
            Assert.Equal("-1:02:05", lib.ConvertToHrsMinsSecsNoPad(TimeSpan.FromSeconds(-3725), ":"));
            // 62 minutes 5 seconds: the minutes take in the hours.
            Assert.Equal("62:05", lib.ConvertToMinsSecs(3725));
            // "2:30" is read as minutes and seconds, giving 150. A bare number is read as seconds.
            Assert.Equal(150F, lib.ConvertToSeconds("2:30"));
            Assert.Equal(45F, lib.ConvertToSeconds("45"));
            // The date comes from the first string and the time of day from the second.
            Assert.Equal(new DateTime(2021, 3, 14, 13, 45, 10), lib.MergeDateAndTime("2021-03-14 08:00:00", "1999-01-01 13:45:10"));
            // Entries that are not integers, including null, are dropped rather than turned into
            // 0.
            Assert.Equal(new[] { 3, 7 }, lib.ConvertToIntArray(new[] { "3", "x", null, "7" }));
            Assert.Equal("John Smith", CSharpLibrary.ProperCase("jOHN smith"));
        }
    }
}
