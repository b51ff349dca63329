/*
 * Small date and time helpers: a fixed default date, elapsed milliseconds since the Unix epoch,
 * and splitting a DateTime into a date and a time of day or joining them back together.
 */
using System;

namespace RALNONO.Common.Extention
{
	public static class DateTimeExtension
	{
		public static DateTime CurrentCenturyDefault(this DateTime self)
		{
			// The receiver's value is ignored, so every call gives midnight on 1 January 2000.
			return new DateTime(2000, 1, 1, 0, 0, 0);
		}
		public static double GetUnixTime()
		{
			// DateTime.Now is local time, so the count follows the machine's UTC offset rather
			// than being pure UTC milliseconds.
			var diff = (DateTime.Now - new DateTime(1970, 1, 1));
			return diff.TotalMilliseconds;
		}

		public static Tuple<DateTime, TimeSpan> SplitDateTime(this DateTime self)
		{
			var tuple = new Tuple<DateTime, TimeSpan>(self.Date, self.TimeOfDay);
			return tuple;
		}

		public static DateTime Combine(this DateTime self, DateTime date, TimeSpan? time)
		{
			// With a null time the receiver comes back unchanged. Otherwise the receiver is
			// ignored and time is added to date, on top of any time of day date already has.
			if (time != null)
			{
				self = date.Add(time.Value);
			}
			return self;
		}
	}
}
