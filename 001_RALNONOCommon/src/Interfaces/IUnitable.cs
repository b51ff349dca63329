/*
 * A single parameterless operation named Unit.
 */
namespace RALNONO.Common.Interfaces {
    public interface IUnitable {
        void Unit();
    }
}
