/*
 * Describes a window to open, with an optional UID, floating and read-only flags, and an API key.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Server.API.Interface.Data
{
    public class API_OpenWindowData
    {
        public Guid? UID { get; set; }
        /// <summary>
        /// The key is the Window enum value, not the nullable UID.
        /// </summary>
        [Key]
        public API_Windows Window { get; set; }
        public bool IsFloating { get; set; }
        public bool Readonly { get; set; }
        public string ApiKey { get; set; }
    }
}
