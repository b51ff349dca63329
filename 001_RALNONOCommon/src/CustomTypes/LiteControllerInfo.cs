/*
 * Holds a serializable subset of a controller's state. The copying constructor fills it from a
 * FullControllerInfo, and ToFullInfo writes part of it back into one. The two directions do not
 * match. ToFullInfo writes back firmware, digital input states, physical cards, status time,
 * session, hardware version, detected name and type, the reflex total, the extension flag, the
 * card total and the table analysis. It does not write back FirmwareDate, MemorySizeInK, UID,
 * Cardholders, FromNumberOfCards, IsCardCapacityExceeded or PlannedCardFromMAGs. The parameterless
 * constructor leaves every property at its default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.BaseClasses;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes
{
    [DataContract]
    public class LiteControllerInfo : NotifierObject
    {
        /// <summary>
        /// Reads two nested values, LocalReflexesCollection.Total and Cards.From, so fullInfo and
        /// both of those objects must be non-null. InputDigitalStatus is a Dictionary assigned by
        /// reference, so afterwards both objects share the same dictionary instance.
        /// </summary>
        public LiteControllerInfo(FullControllerInfo fullInfo)
        {
            Firmware = fullInfo.Firmware;
            InputDigitalStatus = fullInfo.InputDigitalStatus;
            PhysicalAvailableCards = fullInfo.CardsInPhysicalMemory;

            StatusReceiveTime = fullInfo.StatusReceiveTime;
            SessionUID = fullInfo.SessionUID;
            HardwareVersion = fullInfo.HardwareVersion;
            DetectedName = fullInfo.DetectedName;
            DetectedType = fullInfo.DetectedType;
            MaxLocalReflexes = fullInfo.LocalReflexesCollection.Total;
            FirmwareDate = fullInfo.FirmwareDate;
            UID = fullInfo.UID;
            HasExtension84 = fullInfo.HasExtension84;
            MemorySizeInK = fullInfo.MemorySizeInK;
            MaximumNumberOfCards = fullInfo.MaximumNumberOfCards;
            TableAnalysis = fullInfo.TableAnalysis;
            Cardholders = fullInfo.Cardholders;
            // FromNumberOfCards comes from Cards.From, while MaximumNumberOfCards comes from the
            // full object's own property rather than from Cards.Total.
            FromNumberOfCards = fullInfo.Cards.From;
            IsCardCapacityExceeded = fullInfo.IsCardCapacityExceeded;
            PlannedCardFromMAGs = fullInfo.PlannedCardFromMAGs;
        }

        public LiteControllerInfo()
        {
        }
        [DataMember]
        public ControllerTableAnalysis TableAnalysis { get; set; }
        [DataMember]
        public Guid UID { get; set; }

        /// <summary>
        /// Maximum number of cards allowed
        /// </summary>
        [DataMember]
        public long? MaximumNumberOfCards { get; set; }
        [DataMember]
        public string Firmware { get; set; }
        [DataMember]
        public bool HasExtension84 { get; set; }
        /// <summary>
        /// Memory in K bytes
        /// </summary>
        [DataMember]
        public long? MemorySizeInK { get; set; }
        /// <summary>
        /// Digital input states
        /// </summary>
        [DataMember]
        public Dictionary<Guid, DigitalInputStatus> InputDigitalStatus { get; set; }
        /// <summary>
        /// Number of fixed memory cards
        /// </summary>
        [DataMember]
        public long PhysicalAvailableCards { get; set; }
        /// <summary>
        /// Loaded session
        /// </summary>
        [DataMember]
        public Guid SessionUID { get; set; }
        [DataMember]
        public DateTime StatusReceiveTime { get; set; }
        /// <summary>
        /// Hardware version
        /// </summary>
        [DataMember]
        public string HardwareVersion { get; set; }
        /// <summary>
        /// Last Detected Controller Type
        /// </summary>
        [DataMember]
        public ControllerType DetectedType { get; set; }
        /// <summary>
        /// Name of detected controller
        /// </summary>
        [DataMember]
        public string DetectedName { get; set; }
        /// <summary>
        /// Maximum number of local reflxes
        /// </summary>
        [DataMember]
        public int MaxLocalReflexes { get; set; }
        /// <summary>
        /// The date stamp of the firmware
        /// </summary>
        [DataMember]
        public DateTime FirmwareDate { get; set; }
        /// <summary>
        /// Number of cards in the controller planned.
        /// </summary>
        [DataMember]
        public int PlannedCardFromMAGs { get; set; }
        /// <summary>
        /// Indicate if card capacity is exceeded.
        /// </summary>
        [DataMember]
        public bool IsCardCapacityExceeded { get; set; }
        [DataMember]
        public int? FromNumberOfCards { get; set; }
        /// <summary>
        /// Number of cardholders in the controller.
        /// </summary>
        [DataMember]
        public int Cardholders { get; set; }
        /// <summary>
        /// Writes into an existing FullControllerInfo instead of creating one, so any properties
        /// not listed here keep their previous values on the target.
        /// </summary>
        public void ToFullInfo(FullControllerInfo fullInfo)
        {
            fullInfo.Firmware = this.Firmware;
            // FirmwareVersion gets the same string as Firmware, because this type holds only one
            // firmware value.
            fullInfo.FirmwareVersion = this.Firmware;
            fullInfo.InputDigitalStatus = this.InputDigitalStatus;
            fullInfo.CardsInPhysicalMemory = this.PhysicalAvailableCards;
            fullInfo.StatusReceiveTime = this.StatusReceiveTime;
            fullInfo.SessionUID = this.SessionUID;
            fullInfo.HardwareVersion = this.HardwareVersion;
            fullInfo.DetectedName = this.DetectedName;
            fullInfo.DetectedType = this.DetectedType;
            fullInfo.LocalReflexesCollection.Total = this.MaxLocalReflexes;
            fullInfo.HasExtension84 = this.HasExtension84;
            // Turns the nullable long into Cards.Total. A null maximum stores -1, and a value such
            // as 5000 is narrowed to int and stored as 5000.
            fullInfo.Cards.Total = this.MaximumNumberOfCards != null ? (int)this.MaximumNumberOfCards : -1;
            fullInfo.TableAnalysis = this.TableAnalysis;

            // These calls run on fullInfo only after every assignment above, so the values are
            // already written when RaisePropertyChanged is called.
            fullInfo.RaisePropertyChanged(nameof(fullInfo.AreDynamicDataLoaded));
            fullInfo.RaisePropertyChanged(nameof(FullControllerInfo.Cards));

            // The remaining calls run on this object. Three of the names passed
            // (LocalReflexesCollection, Cards and AreDynamicDataLoaded) belong to
            // FullControllerInfo, and this class has no property with those names.
            OnPropertyChanged(nameof(FullControllerInfo.LocalReflexesCollection));
            OnPropertyChanged(nameof(FirmwareDate));
            OnPropertyChanged(nameof(MemorySizeInK));
            OnPropertyChanged(nameof(MaximumNumberOfCards));
            OnPropertyChanged(nameof(HardwareVersion));
            OnPropertyChanged(nameof(FullControllerInfo.Cards));
            OnPropertyChanged(nameof(Firmware));
            OnPropertyChanged(nameof(FullControllerInfo.AreDynamicDataLoaded));
            OnPropertyChanged(nameof(TableAnalysis));
            OnPropertyChanged(nameof(FromNumberOfCards));
        }
    }
}
