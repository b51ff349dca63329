/*
 * The constructor sets the UID, short address and network UID, and the private setters stop code
 * outside the class from changing them afterwards.
 */
using System;

namespace RALNONO.Common.CustomTypes.Validation.Local
{
    /// <summary>
    /// Provides data about address changes of ControllerObject
    /// </summary>
    public class ControllerAddressValidationData
    {        
        public ControllerAddressValidationData(Guid uid, short address, Guid networkUid)
        {
            UID = uid;
            Address = address;
            NetworkUID = networkUid;
        }

        public short Address { get; private set; }

        public Guid NetworkUID { get; private set; }

        public Guid UID { get; private set; }   
    }
}
