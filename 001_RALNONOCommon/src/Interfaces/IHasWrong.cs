/*
 * A settable flag marking an object as wrong.
 */
namespace RALNONO.Common.Interfaces {
    public interface IHasWrong {
        bool IsWrong { get; set; }
    }
}
