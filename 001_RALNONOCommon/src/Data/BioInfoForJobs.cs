/*
 * Carries GUID lists that describe cardholder and cardholder-reader additions and deletions for a
 * job, plus a plain pair of reader and cardholder lists. Both constructors start every list empty,
 * so callers can add items right away without null checks. Only the members marked DataMember take
 * part in data-contract serialization. IsIdentical compares the four lists pairwise as unordered
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
namespace RALNONO.Common.Data
{
    [DataContract]
    public class BioInfoForJobs
    {
        public BioInfoForJobs()
        {
            AddCardholderReaderUIDs = new List<Guid>();
            AddCardholderUIDs = new List<Guid>();
            DeleteCardholdeReaderUIDs = new List<Guid>();
            DeleteCardholderUIDs = new List<Guid>();
        }
        [DataMember]
        public List<Guid> AddCardholderReaderUIDs { get; set; }
        [DataMember]
        public List<Guid> AddCardholderUIDs { get; set; }
        [DataMember]
        public List<Guid> DeleteCardholdeReaderUIDs { get; set; }
        [DataMember]
        public List<Guid> DeleteCardholderUIDs { get; set; }


        public bool IsIdentical(BioInfoForJobs other)
        {
            // Sorting both sides first makes order irrelevant, but duplicates still count: {A,A,B}
            // and {A,B,B} differ. A null list on either side, or a null other, throws.
            if (AddCardholderReaderUIDs.OrderBy(p => p).SequenceEqual(other.AddCardholderReaderUIDs.OrderBy(p => p)) &&
                AddCardholderUIDs.OrderBy(p => p).SequenceEqual(other.AddCardholderUIDs.OrderBy(p => p)) &&
                DeleteCardholdeReaderUIDs.OrderBy(p => p).SequenceEqual(other.DeleteCardholdeReaderUIDs.OrderBy(p => p)) &&
                DeleteCardholderUIDs.OrderBy(p => p).SequenceEqual(other.DeleteCardholderUIDs.OrderBy(p => p)))
                return true;
            return false;
        }

    }

    public class BioListsForJob
    {
        public BioListsForJob()
        {
            ReaderUIDs = new List<Guid>();
            CardholderUIDs = new List<Guid>();
        }

        public List<Guid> CardholderUIDs { get; set; }

        public List<Guid> ReaderUIDs { get; set; }
    }
}
