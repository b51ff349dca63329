/*
 * Validates an object of any type, returning true or false.
 */
namespace RALNONO.Common.Interfaces {
    public interface IValidator {
        bool Validate<T>(T obj);
    }
}
