// What an input's alarm state means: under alarm, acknowledged.
namespace RALNONO.Common.Collective.Enums
{
    public static class AlarmStateForInputExtensions
    {
        /// <summary>True for the alarm, acknowledged, cut and shorted states.</summary>
        public static bool IsUnderAlarm(this AlarmStateForInput state)
        {
            var name = state.ToString();
            return name.StartsWith("UnderAlarm") || name.StartsWith("Acknowledged") || name.StartsWith("Cut") || name.StartsWith("Shorted");
        }

        /// <summary>True for the acknowledged states.</summary>
        public static bool IsAcknowledged(this AlarmStateForInput state)
        {
            return state.ToString().StartsWith("Acknowledged");
        }
    }
}
