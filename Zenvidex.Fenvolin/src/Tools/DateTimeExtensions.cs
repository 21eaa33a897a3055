/*
 * Compares DateTime values at whole-second precision by rebuilding each without its sub-second
 * part.
 */
using System;

namespace Zenvidex.Fenvolin.Tools
{
    public static class DateTimeExtensions
    {
        public static DateTime NoMilliseconds(this DateTime dateTime)
        {
            // The rebuilt value drops the Kind, so it comes back as Unspecified.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute,
                                dateTime.Second);
        }

        public static bool EqualsWithoutMilliseconds(this DateTime dateTime1, DateTime dateTime2)
        {
            // After truncation the difference is a whole number of seconds, so under 1000 ms means
            // the same second. For example, 12:00:00.900 and 12:00:01.100 are 200 ms apart but
            // compare unequal.
            return Math.Abs((dateTime1.NoMilliseconds() - dateTime2.NoMilliseconds()).TotalMilliseconds) < 1000;
        }
    }
}
