/*
 * Describes a serial-port network entity that extends Network with a single byte serial number
 * used as its address. Construction fixes the network type to the Com value, applies defaults from
 * SetToDefault, then sets the owner site. IsSameAddress compares two networks by serial number.
 * Clone and CopyBase copy the inherited settings field by field.
 */
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities.MetaData;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RALNONO.Common.Entities
{
    [DataServiceKey("UID")]
    [MetadataType(typeof(ComNetworkMetadata))]
    [EntitySet("ComNetworks")]
    [DataContract(IsReference = true)]
    public class ComNetwork : Network, INotifyPropertyChanged, ICloneable, IObjectWithChangeTracker
    {
        #region Constructor

        /// <summary>
        /// Chains to the keyed constructor with a fresh Guid.
        /// </summary>
        public ComNetwork() : this(Guid.NewGuid())
        {
        }

        public ComNetwork(Guid uid)
        {
            UID = uid;
            // Type is set before SetToDefault, so the defaults run on an object already marked as
            // a Com network.
            Type = (int)Collective.Constants.Types.NetworkType.Com;
            SetToDefault();
            // The owner site is assigned after SetToDefault, so the defaults cannot overwrite it.
            OwnerSiteUID = Collective.Constants.Guids.MultiSiteRootSiteUID;
        }
        #endregion
        public override bool IsSameAddress(Network network)
        {
            // Returns false for null or for any network that is not a ComNetwork; two ComNetworks
            // match when their serial numbers are equal, e.g. 3 and 3 give true, 3 and 4 give
            // false.
            var comNetwork = network as ComNetwork;
            return comNetwork != null && SerialNumber == comNetwork.SerialNumber;
        }
        #region Drived Methods

        public override void SetToDefault()
        {
            base.SetToDefault();
            // Writes the field directly, bypassing the setter, so resetting to 1 raises no
            // notification and does not go through OnPropertyChanged.
            _serialNumber = 1;
        }


        /// <summary>
        /// Byte range 0 to 255; the default after SetToDefault is 1.
        /// </summary>
        [DataMember]
        public byte SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                // An unchanged value returns early without marking the object Modified.
                if (_serialNumber == value) return;
                _serialNumber = value;
                OnPropertyChanged("SerialNumber");
            }
        }

        public override void Unit()
        {
            base.Unit();
            // Restarts tracking after the base method has run.
            this.StopTracking();
            this.StartTracking();
        }

        #region ICloneable Member

        public override object Clone()
        {
            // The new instance gets its own generated key, which is then overwritten with this
            // object's UID.
            ComNetwork clone = new ComNetwork();
            clone.UID = UID;
            clone.Name = Name;
            clone.Type = Type;
            clone.Baudrate = Baudrate;
            clone.WaitingDelay = WaitingDelay;
            clone.IsDynamicMemoryLoaction = IsDynamicMemoryLoaction;
            clone.NetworkAgentUID = NetworkAgentUID;
            clone.IsPolling = IsPolling;
            clone.SiteUID = SiteUID;
            clone.TimeoutDelay = TimeoutDelay;
            clone.TimeoutPolling = TimeoutPolling;
            clone.ConnectionState = ConnectionState;
            clone.UpdateStatus = UpdateStatus;
            clone.Description = Description;
            clone.IsGalaxy = IsGalaxy;
            clone.ApiKey = ApiKey;
            clone.ID = ID;
            clone.Active = Active;
            clone.Bus2ID = Bus2ID;
            clone.BusNumber = BusNumber;
            clone.PollOrder = PollOrder;
            clone.Redundant = Redundant;
            clone.AlarmBus = AlarmBus;
            clone.NetworkReflex = NetworkReflex;
            clone.sendCommandInterval = sendCommandInterval;
            clone.pollCountBeforeSendCommand = pollCountBeforeSendCommand;
            clone.sendCommandCountBeforePoll = sendCommandCountBeforePoll;
            clone.commShortTimeOut = commShortTimeOut;
            clone.commOpenConnTimeout = commOpenConnTimeout;
            clone.doCleanBuffBeforeWriting = doCleanBuffBeforeWriting;
            clone.comToTcpType = comToTcpType;
            clone.doSendCommand = doSendCommand;
            clone.doPolling = doPolling;
            clone.OwnerSiteUID = OwnerSiteUID;
            clone.SerialNumber = SerialNumber;
            // Accepting changes last makes the clone start with no pending modifications from the
            // copied values.
            clone.AcceptChanges();
            return clone;
        }

        /// <summary>
        /// Copies the shared Network settings from any Network, including its UID, but not
        /// SerialNumber, which only ComNetwork has.
        /// </summary>
        public virtual void CopyBase(Network entity)
        {
            UID = entity.UID;
            Name = entity.Name;
            Type = entity.Type;
            Baudrate = entity.Baudrate;
            WaitingDelay = entity.WaitingDelay;
            IsDynamicMemoryLoaction = entity.IsDynamicMemoryLoaction;
            NetworkAgentUID = entity.NetworkAgentUID;
            IsPolling = entity.IsPolling;
            SiteUID = entity.SiteUID;
            TimeoutDelay = entity.TimeoutDelay;
            TimeoutPolling = entity.TimeoutPolling;
            ConnectionState = entity.ConnectionState;
            UpdateStatus = entity.UpdateStatus;
            Description = entity.Description;
            IsGalaxy = entity.IsGalaxy;
            ApiKey = entity.ApiKey;
            ID = entity.ID;
            Active = entity.Active;
            Bus2ID = entity.Bus2ID;
            BusNumber = entity.BusNumber;
            PollOrder = entity.PollOrder;
            Redundant = entity.Redundant;
            AlarmBus = entity.AlarmBus;
            NetworkReflex = entity.NetworkReflex;
            sendCommandInterval = entity.sendCommandInterval;
            pollCountBeforeSendCommand = entity.pollCountBeforeSendCommand;
            sendCommandCountBeforePoll = entity.sendCommandCountBeforePoll;
            commShortTimeOut = entity.commShortTimeOut;
            commOpenConnTimeout = entity.commOpenConnTimeout;
            doCleanBuffBeforeWriting = entity.doCleanBuffBeforeWriting;
            comToTcpType = entity.comToTcpType;
            doSendCommand = entity.doSendCommand;
            doPolling = entity.doPolling;
            OwnerSiteUID = entity.OwnerSiteUID;
        }



        protected override void ClearNavigationProperties()
        {
            // Adds nothing to the base behaviour.
            base.ClearNavigationProperties();
        }
        #endregion

        #endregion

        #region Fields

        private byte _serialNumber;

        #endregion
    }
}
