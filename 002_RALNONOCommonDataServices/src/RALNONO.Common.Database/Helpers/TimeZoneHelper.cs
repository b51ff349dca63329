using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Database.Helpers
{
    /// <summary>Reads a weekly program at a moment in time.</summary>
    public static class TimeZoneHelper
    {
        /// <summary>
        /// True ("day") when the moment falls inside one of the intervals of the weekday's daily
        /// program: its four intervals run from Interval1 to Interval2, Interval3 to Interval4,
        /// Interval5 to Interval6 and Interval7 to Interval8; false ("night") otherwise.
        /// </summary>
        public static bool IsDateDayOrNight(WeeklyProgram weeklyProgram, DateTime date)
        {
            var dailyProgram = DailyProgramOf(weeklyProgram, date.DayOfWeek);
            if (dailyProgram == null)
            {
                return false;
            }

            var time = date.TimeOfDay;
            return IsInside(time, dailyProgram.Interval1, dailyProgram.Interval2)
                   || IsInside(time, dailyProgram.Interval3, dailyProgram.Interval4)
                   || IsInside(time, dailyProgram.Interval5, dailyProgram.Interval6)
                   || IsInside(time, dailyProgram.Interval7, dailyProgram.Interval8);
        }

        private static bool IsInside(TimeSpan time, DateTime start, DateTime end)
        {
            return end.TimeOfDay > start.TimeOfDay && time >= start.TimeOfDay && time < end.TimeOfDay;
        }

        private static DailyProgram DailyProgramOf(WeeklyProgram weeklyProgram, DayOfWeek day)
        {
            if (weeklyProgram == null)
            {
                return null;
            }

            switch (day)
            {
                case DayOfWeek.Sunday: return weeklyProgram.SundayProgram;
                case DayOfWeek.Monday: return weeklyProgram.MondayProgram;
                case DayOfWeek.Tuesday: return weeklyProgram.TuesdayProgram;
                case DayOfWeek.Wednesday: return weeklyProgram.WednesdayProgram;
                case DayOfWeek.Thursday: return weeklyProgram.ThursdayProgram;
                case DayOfWeek.Friday: return weeklyProgram.FridayProgram;
                default: return weeklyProgram.SaturdayProgram;
            }
        }
    }
}
