using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A video recorder's configuration, as the server reads it to reach the recorder.</summary>
    public class VideoConfiguration
    {
        public Guid UID { get; set; }
    }
}
