/*
 * Exposes a read-only special name string.
 */
namespace RALNONO.Common.Interfaces {
    public interface IHasSpecialName {
        string SpecialName { get;}
    }
}
