/*
 * Describes a timed operation as an interval count in a unit, and converts it to a TimeSpan.
 */
using RALNONO.Common.Collective.Enums;
using System;

namespace RALNONO.Common.DataTypes
{
    public class TimeOperationData
    {
        public bool IsTimed { get; set; }
        public int Interval { get; set; }
        public TimeUnit Unit { get; set; }

        public static TimeSpan GetSpan(TimeOperationData data)
        {
            // Any unit other than Hours, Minutes or Seconds ignores Interval and yields one day.
            // For example, Interval 5 with Minutes gives 5 minutes. IsTimed plays no part in this
            // result.
            var span = TimeSpan.FromDays(1);
            switch (data.Unit)
            {
                case TimeUnit.Hours:
                    span = TimeSpan.FromHours(data.Interval);
                    break;
                case TimeUnit.Minutes:
                    span = TimeSpan.FromMinutes(data.Interval);
                    break;
                case TimeUnit.Seconds:
                    span = TimeSpan.FromSeconds(data.Interval);
                    break;
            }

            return span;
        }
    }
}
