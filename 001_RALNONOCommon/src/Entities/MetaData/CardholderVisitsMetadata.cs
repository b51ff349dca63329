/*
 * Declares no members, so it adds no attributes to any cardholder visit field.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using System.ComponentModel.DataAnnotations;

    public class CardholderVisitsMetadata
    {
    }
}
