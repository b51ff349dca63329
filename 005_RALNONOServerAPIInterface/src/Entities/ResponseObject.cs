using System.Collections.Generic;

namespace RALNONO.Server.API.Interface.Entities
{
    /// <summary>
    /// ErrorMessages starts as an empty list, so callers can add to it without a null check unless
    /// it is reassigned.
    /// </summary>
    public class ResponseObject
    {
        public ResponseObject()
        {
            ErrorMessages = new List<ErrorMessage>();
        }

        /// <summary>
        ///     Send true if success
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        ///     Could be empty if Success
        /// </summary>
        public List<ErrorMessage> ErrorMessages { get; set; }

        /// <summary>
        ///     Addtional object to return.
        /// </summary>
        public object OtherInfo { get; set; }
    }
}
