/*
 * Maps one access level per profile and screen. The composite key is ProfileUID first, then
 * ScreenName.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Profiles_ScreensAuthorization")]
    public class API_Profiles_ScreensAuthorization
    {
        [Key, Column(Order = 0)]
        public Guid ProfileUID { get; set; }
        /// <summary>
        /// As the second key column, it allows at most one row per profile for each screen name of
        /// up to 50 characters.
        /// </summary>
        [Key, Column(Order = 1), StringLength(50)]
        public string ScreenName { get; set; }
        public API_UserAccess ScreenAuthorization { get; set; }
    }
}
