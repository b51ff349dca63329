/*
 * Requires a dotted local part, then @, then a domain ending in two to four letters or a dotted
 * four-number address.
 */
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Attributes.Validation
{
    public class EmailAttribute : RegularExpressionAttribute
    {
        public EmailAttribute()
            : base(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$") 
        {
        }
    }
}
