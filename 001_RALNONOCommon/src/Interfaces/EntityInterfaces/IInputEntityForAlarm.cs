/*
 * Alarm state of an input: bypass, omit and the latest event's type and delay, both of which may
 * be null.
 */
namespace RALNONO.Common.Interfaces.EntityInterfaces {
    public interface IInputEntityForAlarm {
        bool IsBypassed { get; set; }
        int? LastEventDelayed { get; set; }
        int? LastEventType { get; set; }
        byte Omitted { get; set; }
    }
}
