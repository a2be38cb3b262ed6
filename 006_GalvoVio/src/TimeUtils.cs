/*
 * Turns the time left until an end time into short display strings. The two-digit method handles
 * spans of an hour or more itself and passes shorter ones to the general method. There, AutoTrim
 * picks the narrowest format that still shows the largest nonzero unit. Both methods catch any
 * exception and return a fixed placeholder.
 */
using System;
using System.Globalization;

namespace GalvoVio
{
    public static class TimeUtils
    {
        /// <summary>
        /// Shows only the two largest units: 2 days 5 hours gives "2d 5", and 3 hours 12 minutes
        /// gives "3h 12". Shorter spans fall through to minute and second formatting.
        /// </summary>
        public static string GetDifferenceInTimeAsString_TwoPrimeDigitOnly(DateTime End_Time, DateTime TimeNow)
        {
            try
            {
                TimeSpan RemainingTime = End_Time.Subtract(TimeNow);
                if (RemainingTime.Days >= 1)
                {
                    return RemainingTime.Days + "d " + (RemainingTime.Hours);
                }
                if (RemainingTime.Hours >= 1)
                    return RemainingTime.Hours + "h " + (RemainingTime.Minutes);

                return GetDifferenceInTimeAsString(End_Time, TimeNow, @"hh\:mm\:ss", true);
            }
            catch
            {
                return "xx";
            }



        }

        public static string GetDifferenceInTimeAsString(DateTime End_Time, DateTime TimeNow, string _format = @"hh\:mm\:ss", bool AutoTrim = true)
        {
            try
            {
                TimeSpan RemainingTime = End_Time.Subtract(TimeNow);
                bool trimLeadingZero = false;
                // AutoTrim replaces _format. For 2 minutes 5 seconds it picks m\:ss and gives
                // "2:05". For 7 seconds it picks ss, which prints "07", and trimLeadingZero then
                // cuts that to "7".
                if (AutoTrim)
                {
                    if (RemainingTime.Days > 10)
                        _format = @"dd\:hh\:mm\:ss";
                    else if (RemainingTime.Days > 0)
                        _format = @"d\:hh\:mm\:ss";
                    else if (RemainingTime.Hours > 10)
                        _format = @"hh\:mm\:ss";
                    else if (RemainingTime.Hours > 0)
                        _format = @"h\:mm\:ss";
                    else if (RemainingTime.Minutes > 10)
                        _format = @"mm\:ss";
                    else if (RemainingTime.Minutes > 0)
                        _format = @"m\:ss";
                    else if (RemainingTime.Seconds > 9)
                        _format = @"ss";
                    else
                    {
                        _format = @"ss";
                        trimLeadingZero = true;
                    }
                }
                string returnstr = RemainingTime.ToString(_format, CultureInfo.InvariantCulture);
                if (trimLeadingZero && returnstr[0] == '0' && returnstr.Length == 2)
                    returnstr = returnstr[returnstr.Length - 1] + "";
                return returnstr;
            }
            catch
            {
                return "?:??:??";
            }
        }
    }
}
