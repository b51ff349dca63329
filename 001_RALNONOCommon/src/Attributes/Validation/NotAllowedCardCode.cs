/*
 * Rejects two card codes after leading zeros are stripped and letters uppercased, so "00ffffff"
 * counts as "FFFFFF"; null passes.
 */
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Attributes.Validation
{
    public class NotAllowedCardCode : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if(value == null)
            {
                return true;
            }

            string cardCode = value.ToString().TrimStart(new char[]{'0'}).ToUpper();

            string[] notAllowedCardCodes = new string[] { "FFFFFF", "25565535" };

            return cardCode != notAllowedCardCodes[0] && cardCode != notAllowedCardCodes[1];
        }
    }
}
