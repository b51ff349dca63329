/*
 * Maps the GenericInformations table as rows of a key plus one serialized string, with a fixed key
 * for the options row.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using RALNONO.Server.API.Interface.Helpers;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("GenericInformations")]
    public class API_GenericInformation
    {
        [Key]
        public Guid UID { get; set; }
        /// <summary>
        /// The row's whole payload is held as a single string with no columns of its own.
        /// </summary>
        public string SerializedData { get; set; }

        /// <summary>
        /// Fixed key under which the options row is stored.
        /// </summary>
        public static readonly Guid OptionsUID = Guid.Parse("00000000-0000-0000-0000-000000000003");
    }
}
