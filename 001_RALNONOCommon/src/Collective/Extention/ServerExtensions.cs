// Extension methods of RALNONO.Common.Collective.Extention that only the server's files call.
using System;
using System.Collections.Generic;
using log4net;

namespace RALNONO.Common.Collective.Extention
{
    public static class ServerExtensions
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ServerExtensions));

        /// <summary>The items, one a line.</summary>
        public static string TransformEnumerationToStringWithCR(this IEnumerable<string> items)
        {
            return string.Join(Environment.NewLine, items);
        }

        /// <summary>Logs an exception that the caller does not rethrow.</summary>
        public static void HandleException(this Exception ex)
        {
            _logger.Error(ex.Message, ex);
        }

        /// <summary>The text with only the first occurrence of oldValue replaced.</summary>
        public static string ReplaceFirst(this string text, string oldValue, string newValue)
        {
            int index = text.IndexOf(oldValue, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }

        /// <summary>The text without the given ending; unchanged when it does not end with it.</summary>
        public static string RemoveFromEnd(this string text, string end)
        {
            return text.EndsWith(end, StringComparison.Ordinal) ? text.Substring(0, text.Length - end.Length) : text;
        }

        /// <summary>The time from now to the next given weekday at the given time of day; a full week when that moment is now.</summary>
        public static TimeSpan NextScheduleDelay(this DateTime now, DayOfWeek day, TimeSpan timeOfDay)
        {
            int days = ((int)day - (int)now.DayOfWeek + 7) % 7;
            DateTime next = now.Date.AddDays(days) + timeOfDay;
            if (next <= now)
            {
                next = next.AddDays(7);
            }
            return next - now;
        }
    }
}
