/*
 * An event whose type is a settable integer code.
 */
namespace RALNONO.Common.Interfaces.EntityInterfaces {
    public interface IEventWithTypeMember {
        int Type { get; set; }
    }
}
