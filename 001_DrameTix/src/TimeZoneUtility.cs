/*
 * Converts between GMT and local wall-clock time, and answers daylight saving questions, for a
 * time zone given as a display string such as "(GMT-06:00) Mexico City". The whole-hour offset is
 * parsed from characters 4 to 6 of that string. The daylight saving window for the local year
 * comes from hard-coded rules chosen by matching the zone name, and the shift is always one hour.
 * Every public method that gets b_daylight_savings as false skips the window entirely, and every
 * window lookup goes through DaylightSavingsRange.
 */
using System;
using System.Windows.Forms;


namespace DrameTix
{
    public class TimeZoneUtility
    {
        public static bool InStandardTime(DateTime localTime, string timezone, bool b_daylight_savings)
        {
            return (!TimeZoneUtility.InDaylightSavingsTime(localTime, timezone, b_daylight_savings));
        }

        /// <summary>
        /// The window is half-open: the start instant counts as daylight time and the end instant
        /// does not.
        /// </summary>
        public static bool InDaylightSavingsTime(DateTime localTime, string timezone, bool b_daylight_savings)
        {
            bool is_daylight_savings = false;

            if (b_daylight_savings)
            {
                DateTime start_savings, end_savings;
                DaylightSavingsRange(localTime, timezone, out start_savings, out end_savings);

                if ((localTime >= start_savings) && (localTime < end_savings))
                {
                    is_daylight_savings = true;
                }
            }

            return is_daylight_savings;
        }

        /// <summary>
        /// Returns the daylight saving start and end for localTime's year, both as local times. The
        /// zone string is tested branch by branch and the first substring match wins; any string
        /// that matches no listed name falls to the last branch. Anchors that are not Sundays move
        /// back to the previous Sunday with AddDays(-DayOfWeek), or forward with AddDays(8 -
        /// (DayOfWeek + 1)), which is 7 - DayOfWeek.
        /// </summary>
        private static void DaylightSavingsRange(DateTime localTime, string timezone,
                                                 out DateTime start_savings, out DateTime end_savings)
        {
            if (timezone.Contains("(GMT-06:00) Mexico City"))
            {
                start_savings = new DateTime(localTime.Year, 4, 1, 3, 0, 0);
                end_savings = new DateTime(localTime.Year, 10, 31, 2, 0, 0);

                // This gives the first Sunday of April. If April 1 is a Thursday (DayOfWeek 4), 8
                // - 5 = 3 days are added, landing on April 4 at 03:00. The end is the last Sunday
                // of October, found by stepping back from October 31.
                if (start_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    start_savings = start_savings.AddDays(8 - ((int)start_savings.DayOfWeek + 1));
                }

                if (end_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    end_savings = end_savings.AddDays(0 - (int)end_savings.DayOfWeek);
                }
            }
            else if (timezone.Contains("(GMT) Greenwich Mean"))
            {
                // Both anchors step back to the last Sunday of March and of October, here at 02:00
                // and 01:00 local time.
                start_savings = new DateTime(localTime.Year, 3, 31, 2, 0, 0);
                end_savings = new DateTime(localTime.Year, 10, 31, 1, 0, 0);
                if (start_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    start_savings = start_savings.AddDays(0 - (int)start_savings.DayOfWeek);
                }

                if (end_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    end_savings = end_savings.AddDays(0 - (int)end_savings.DayOfWeek);
                }
            }
            else if (timezone.Contains("(GMT+01:00) Amsterdam,") ||
                     timezone.Contains("(GMT+01:00) Belgrade,") ||
                     timezone.Contains("(GMT+01:00) Brussels,") ||
                     timezone.Contains("(GMT+01:00) Sarajevo,"))
            {
                // Same last-Sunday rule, at 03:00 and 02:00 local time.
                start_savings = new DateTime(localTime.Year, 3, 31, 3, 0, 0);
                end_savings = new DateTime(localTime.Year, 10, 31, 2, 0, 0);
                if (start_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    start_savings = start_savings.AddDays(0 - (int)start_savings.DayOfWeek);
                }

                if (end_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    end_savings = end_savings.AddDays(0 - (int)end_savings.DayOfWeek);
                }
            }
            else if (timezone.Contains("(GMT+02:00) Athens,") ||
                     timezone.Contains("(GMT+02:00) Bucharest") ||
                     timezone.Contains("(GMT+02:00) Helsinki,"))
            {
                // Same last-Sunday rule, at 04:00 and 03:00 local time.
                start_savings = new DateTime(localTime.Year, 3, 31, 4, 0, 0);
                end_savings = new DateTime(localTime.Year, 10, 31, 3, 0, 0);
                if (start_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    start_savings = start_savings.AddDays(0 - (int)start_savings.DayOfWeek);
                }

                if (end_savings.DayOfWeek != DayOfWeek.Sunday)
                {
                    end_savings = end_savings.AddDays(0 - (int)end_savings.DayOfWeek);
                }
            }
            else
            {
                // For years up to 2006, the window runs from the first Sunday of April at 03:00 to
                // the last Sunday of October at 02:00.
                if (localTime.Year <= 2006)
                {
                    start_savings = new DateTime(localTime.Year, 4, 1, 3, 0, 0);
                    end_savings = new DateTime(localTime.Year, 10, 31, 2, 0, 0);

                    if (start_savings.DayOfWeek != DayOfWeek.Sunday)
                    {
                        start_savings = start_savings.AddDays(8 - ((int)start_savings.DayOfWeek + 1));
                    }

                    if (end_savings.DayOfWeek != DayOfWeek.Sunday)
                    {
                        end_savings = end_savings.AddDays(0 - (int)end_savings.DayOfWeek);
                    }
                }
                else
                {
                    // Later years walk forward from March 8 to the next Sunday, which always falls
                    // between March 8 and 14, so it is the second Sunday of March. The end walks
                    // forward from November 1 to the first Sunday of November. If March 8 is a
                    // Monday, six steps give March 14.
                    start_savings = new DateTime(localTime.Year, 3, 8, 3, 0, 0);
                    end_savings = new DateTime(localTime.Year, 11, 1, 2, 0, 0);

                    while (start_savings.DayOfWeek != DayOfWeek.Sunday)
                    {
                        start_savings = start_savings.AddDays(1);
                    }

                    while (end_savings.DayOfWeek != DayOfWeek.Sunday)
                    {
                        end_savings = end_savings.AddDays(1);
                    }
                }
            }
        }

        public static bool TimeChangesOnDate(DateTime localTime, string timezone, bool b_daylight_savings)
        {
            return (TimeZoneUtility.HoursInDay(localTime, timezone, b_daylight_savings) != 24);
        }

        /// <summary>
        /// Compares dates only. The start date has 23 hours and the end date has 25; every other
        /// date, and any date when b_daylight_savings is false, has 24.
        /// </summary>
        public static int HoursInDay(DateTime localTime, string timezone, bool b_daylight_savings)
        {
            int hours = 24;

            if (b_daylight_savings)
            {
                DateTime start_savings, end_savings;
                DaylightSavingsRange(localTime, timezone, out start_savings, out end_savings);

                if (localTime.Date == start_savings.Date)
                {
                    hours = 23;
                }
                else if (localTime.Date == end_savings.Date)
                {
                    hours = 25;
                }
            }

            return hours;
        }

        public static DateTime GetLocalTimeFromGMT(DateTime a_GMT_time, string timezone, bool b_daylight_savings)
        {
            DateTime local_time;
            int gmt_offset = 0;
            // Index 4 is ')' only for the plain "(GMT)" form, which keeps the offset at 0.
            // Otherwise Substring(4, 3) takes the sign and hour, so "-06" parses to -6; minutes
            // after the colon are not read. A string shorter than five characters throws, as does
            // null.
            if (timezone[4] != ')')
            {
                gmt_offset = Int32.Parse(timezone.Substring(4, 3));
            }
            // Subtracting the absolute value of a negative offset is the same as adding the
            // offset, so both branches compute GMT plus offset. For example, 12:00 GMT at "-06"
            // gives 06:00.
            if (gmt_offset < 0)
            {
                local_time = a_GMT_time.Subtract(new TimeSpan(0, Math.Abs(gmt_offset), 0, 0));
            }
            else
            {
                local_time = a_GMT_time.Add(new TimeSpan(0, gmt_offset, 0, 0));
            }

            local_time = DateTime.SpecifyKind(local_time, DateTimeKind.Local);

            // The window test uses the standard-time local value just computed. In the example, an
            // 06:00 that falls inside the window becomes 07:00.
            if (b_daylight_savings)
            {
                DateTime start_savings, end_savings;
                DaylightSavingsRange(local_time, timezone, out start_savings, out end_savings);

                if ((local_time >= start_savings) && (local_time < end_savings))
                {
                    local_time = local_time + new TimeSpan(0, 1, 0, 0);
                }
            }

            return local_time;
        }

        public static DateTime GetGMTFromLocalTime(DateTime localTime, string timezone, bool b_daylight_savings)
        {
            DateTime gmt_time;
            int gmt_offset = 0;
            if (timezone[4] != ')')
            {
                gmt_offset = Int32.Parse(timezone.Substring(4, 3));
            }
            // This is the inverse of GetLocalTimeFromGMT: the daylight hour is removed first,
            // while the value is still local, and then the offset. For example, 07:00 local at
            // "-06" inside the window becomes 06:00 and then 12:00 UTC.
            if (b_daylight_savings)
            {
                if (InDaylightSavingsTime(localTime, timezone, b_daylight_savings))
                {
                    gmt_time = localTime - new TimeSpan(0, 1, 0, 0);
                }
                else
                {
                    gmt_time = localTime;
                }
            }
            else
            {
                gmt_time = localTime;
            }

            // Kind is marked Utc before the offset arithmetic; adding or subtracting a TimeSpan
            // keeps the Kind.
            gmt_time = DateTime.SpecifyKind(gmt_time, DateTimeKind.Utc);

            if (gmt_offset < 0)
            {
                gmt_time = gmt_time + new TimeSpan(0, Math.Abs(gmt_offset), 0, 0);
            }
            else
            {
                gmt_time = gmt_time - new TimeSpan(0, gmt_offset, 0, 0);
            }

            return gmt_time;
        }
    } // end class TimeZoneUtility

} // end namespace DrameTix
