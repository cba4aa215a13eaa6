/*
 * Converts between Unix-epoch seconds and DateTime values. It also formats a date as a Spanish
 * relative-age phrase by taking the first threshold bracket that its distance from now falls
 * under.
 */
using System;

namespace Zallatix.Mobile.Core.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Has DateTimeKind.Unspecified, so ToDateTime results carry no kind and ToTimestamp
        /// subtracts ticks with no time-zone adjustment.
        /// </summary>
        private static readonly DateTime FirstJan1970 = new DateTime(1970, 1, 1);

        public static DateTime ToDateTime(this long timestamp)
        {
            return FirstJan1970.AddSeconds(timestamp);
        }

        public static long ToTimestamp(this DateTime date)
        {
            // Convert.ToInt64 rounds fractional seconds to the nearest whole second, with ties
            // going to even.
            return Convert.ToInt64((date - FirstJan1970).TotalSeconds);
        }

        public static string ToRelativeTime(this DateTime date)
        {
            // Converts the UTC to the local time
            var localDate = date.ToLocalTime();

            // Gets the time difference with now
            var difference = DateTime.Now - localDate;
            string difString = null;

            // Brackets are checked in order: 90 minutes fails the minute test, and TotalHours 1.5
            // < 2 picks the one-hour phrase.
            if (difference.TotalMinutes < 2)
            {
                difString = "Ahora mismo";
            }
            else if (difference.TotalMinutes < 60)
            {
                difString = String.Format("Hace {0} minutos", Convert.ToInt32(difference.TotalMinutes));
            }
            else if (difference.TotalHours < 2)
            {
                difString = "Hace 1 hora";
            }
            else if (difference.TotalHours < 24)
            {
                difString = String.Format("Hace {0} horas", Convert.ToInt32(difference.TotalHours));
            }
            else if (difference.TotalDays < 2)
            {
                difString = "Hace 1 día";
            }
            else if (difference.TotalDays < 14)
            {
                difString = String.Format("Hace {0} días", Convert.ToInt32(difference.TotalDays));
            }
            else if (difference.TotalDays < 30)
            {
                // Days 14 to 29 become rounded weeks: 20 days / 7 = 2.86 reports 3.
                difString = String.Format("Hace {0} semanas", Convert.ToInt32(difference.TotalDays / 7));
            }
            else
            {
                // From 30 days on, months are 30-day blocks: 45 days gives 1.5, which rounds to
                // even 2.
                difString = String.Format("Hace {0} meses", Convert.ToInt32(difference.TotalDays / 30));
            }

            return difString;
        }
    }
}
