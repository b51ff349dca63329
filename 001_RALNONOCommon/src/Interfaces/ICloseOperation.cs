/*
 * A single operation that closes its implementer.
 */
namespace RALNONO.Common.Interfaces {
    public interface ICloseOperation {
        void Close();
    }
}
