/*
 * Login request body. Both fields are required and must be at least one character long.
 */
using RALNONO.Server.API.Interface.Helpers;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Server.API.Interface.Dto
{
    public class AuthModel
    {
        [Required]
        [MinLength(1)]
        public string Username { get; set; }
        [Required]
        [MinLength(1)]
        public string Password { get; set; }
    }
}
