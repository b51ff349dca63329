/*
 * Request body holding the token to renew, which is required and non-empty.
 */
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Server.API.Interface.Dto
{
    public class RenewTokenModel
    {
        [Required]
        [MinLength(1)]
        public string OldToken { get; set; }
    }


}
