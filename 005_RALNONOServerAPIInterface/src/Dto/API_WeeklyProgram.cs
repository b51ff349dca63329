/*
 * Maps the WeeklyPrograms table and defines the fixed key that marks the personal weekly program.
 */
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("WeeklyPrograms")]
    public class API_WeeklyProgram
    {
        [Key]
        public Guid UID { get; set; }

        [Required]
        [StringLength(50)]
        public string Name { get; set; }

        [StringLength(200)]
        public string ApiKey { get; set; }

        public string Description { get; set; }

        public static readonly Guid PersonalWeeklyProgram = Guid.Parse("33333333-3333-3333-3333-333333333333");

        /// <summary>
        /// True only on an exact match with PersonalWeeklyProgram; Guid.Empty returns false.
        /// </summary>
        public static bool IsWeeklyProgramPersonal(Guid weeklyProgramUid) => weeklyProgramUid == PersonalWeeklyProgram;
    }
}
