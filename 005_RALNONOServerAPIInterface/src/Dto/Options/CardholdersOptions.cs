/*
 * Holds two nullable cardholder option flags, so either can be absent.
 */
namespace RALNONO.Server.API.Interface.Dto.Options
{
    public class CardholdersOptions
    {
        public bool? AllowDuplicateName { get; set; }
        public bool? UniqueNumberRequired { get; set; }
    }
}
