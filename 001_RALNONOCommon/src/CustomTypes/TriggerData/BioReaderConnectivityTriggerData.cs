/*
 * Reports a bio reader's serial number, connection flag, first-time flag and an optional
 * disconnect time. The public constructor sets all four; the protected one leaves them at
 * defaults.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class BioReaderConnectivityTriggerData
    {
        public BioReaderConnectivityTriggerData(string bioReaderSerialNumber, bool isConnected, DateTime? disconnectTimeWhenReconnect, bool firstTime)
        {
            IsConnected = isConnected;
            BioReaderSerialNumber = bioReaderSerialNumber;
            // Nullable, so it stays null when the caller has no earlier disconnect time to pass.
            DisconnectTimeWhenReconnect = disconnectTimeWhenReconnect;
            FirstTime = firstTime;
            
        }

        protected BioReaderConnectivityTriggerData()
        {
        }

        public string BioReaderSerialNumber { get; set; }

        public DateTime? DisconnectTimeWhenReconnect { get; set; }

        public bool IsConnected { get; set; }
        
        public bool FirstTime { get; set; }
    }
}
