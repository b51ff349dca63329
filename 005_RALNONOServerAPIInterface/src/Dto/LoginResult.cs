/*
 * Returns the outcome of a login: the token, a success flag, error text, and connected versus
 * licensed user counts.
 */
namespace RALNONO.Server.API.Interface.Dto
{
    public class LoginResult
    {
        public string Token { get; set; }
        public bool Successful { get; set; }
        public string Error { get; set; }
        public int CurrentConnectedUsers { get; set; }
        public int LicenseAllowedUsers { get; set; }
    }



}
