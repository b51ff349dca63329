/*
 * Builds ten fingerprint slots keyed 1 to 10 for one cardholder, then mutates those placeholder
 * objects in place. Clearing empties every slot, flags slots that held data as dirty, and raises a
 * change notification for HasAnyFingerprints. SetUndirty resets those flags, and the group's
 * IsDirty stays true while any slot is dirty. The dictionary is a serialized data member and can
 * be replaced through the Fingerprints setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Annotations;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;
using RALNONO.Common.Extensions;

namespace RALNONO.Common.CustomTypes.Structs
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(FingerprintPlaceholder))]
    public class FingerprintGroup : INotifyPropertyChanged
    {
        //ctor
        public FingerprintGroup()
        {
            for (byte index = 1; index <= 10; index++)
            {
                Fingerprints[index] = new FingerprintPlaceholder
                {
                    Index = index
                };
            }

            // Sets every new slot's status to Empty and fingerprint to null, and raises the
            // HasAnyFingerprints notification.
            ClearFingerPrintData();
        }

        //Methods
        public void ClearFingerPrintData()
        {
            // The loop assumes keys 1 to 10 exist; a replacement dictionary missing one makes the
            // indexer throw KeyNotFoundException.
            for (byte index = 1; index <= 10; index++)
            {
                // The old value is read before nulling so that only slots that actually held a
                // fingerprint become dirty; clearing an empty slot leaves its flag as it was.
                var fingerprint = Fingerprints[index].Fingerprint;
                Fingerprints[index].Status = BioEnums.BioFingerprintStatus.Empty;
                Fingerprints[index].Fingerprint = null;
                if (fingerprint != null)
                {
                    Fingerprints[index].IsDirty = true;
                }
            }
            RefreshHasFingerprints();
        }

        public void RefreshHasFingerprints()
        {
            OnPropertyChanged(nameof(HasAnyFingerprints));
        }

        public void SetUndirty()
        {
            for (byte index = 1; index <= 10; index++)
            {
                Fingerprints[index].IsDirty = false;
            }
        }

        //Vars
        internal Dictionary<byte, FingerprintPlaceholder> _fingerprintDictionary = new Dictionary<byte, FingerprintPlaceholder>();
        
        //Properties
        [DataMember]
        public Dictionary<byte, FingerprintPlaceholder> Fingerprints
        {
            get { return _fingerprintDictionary; }
            set { _fingerprintDictionary = value; }
        }

        public IEnumerable<FingerprintPlaceholder> Where(Func<FingerprintPlaceholder, bool> func)
        {
            return _fingerprintDictionary.Values.Where(func);
        }

        public FingerprintPlaceholder this[byte index]
        {
            // Read-only lookup with no range check: in a default group, index 0 or 11 throws
            // KeyNotFoundException.
            get { return _fingerprintDictionary[index]; }
        }

        [DataMember]
        public Guid CardholderUID { get; set; }

        public bool IsDirty
        {
            get
            {
                return _fingerprintDictionary.Any(p => p.Value.IsDirty);
            }
        }
        
        public List<FingerprintPlaceholder> FingerprintPlaceholders
        {
            // Builds a new list on each read.
            get { return _fingerprintDictionary.Values.ToList(); }
        }

        public bool HasAnyFingerprints
        {
            get
            {
                // Only the statuses New, Valid and Stored count as holding a fingerprint; Empty
                // and any other status do not.
                return FingerprintPlaceholders.Any(p=>p.Status == BioEnums.BioFingerprintStatus.New
                                                  || p.Status == BioEnums.BioFingerprintStatus.Valid
                                                  || p.Status == BioEnums.BioFingerprintStatus.Stored);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
