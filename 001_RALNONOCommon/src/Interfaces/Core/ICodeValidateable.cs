/*
 * Contract for objects that check themselves and return the result as a string.
 */
namespace RALNONO.Common.Interfaces.Core
{
  public interface ICodeValidateable
    {
        string IsValid();
    }
}
