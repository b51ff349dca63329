using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Annotations;
using Newtonsoft.Json;

namespace RALNONO.Common.CustomTypes
{
    /// <summary>
    ///     Data defining state of locked entity
    /// </summary>
    public class LockData
    {
        /// <summary>
        ///     Is entity locked or unlocked
        /// </summary>
        public bool Lock { get; set; }
        /// <summary>
        ///     Additional defining information about state
        /// </summary>
        public string AdditionalData { get; set; }
    }
}
