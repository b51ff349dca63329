/*
 * Holds four parallel lists (area identifiers, cardholder identifiers, reader times and reader
 * names) plus one flag. The parameterless constructor creates all four lists empty. Both other
 * constructors chain to it and then add one entry to each list. The list-based constructor then
 * replaces the cardholder list with a copy of the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.CustomTypes.TriggerData.Area
{
    public class CardholderAreaTriggerData
    {
        public CardholderAreaTriggerData()
        {
            AreaUIDs = new List<Guid>();
            CardholderUIDs = new List<Guid>();
            ReaderDateTimes = new List<DateTime>();
            ReaderNames = new List<string>();
        }

        public CardholderAreaTriggerData(Guid areaUID, Guid cardholderUID, DateTime readerDateTime, string readerName, bool apbAreaChanged) : this()
        {
            AreaUIDs.Add(areaUID);
            CardholderUIDs.Add(cardholderUID);
            ReaderDateTimes.Add(readerDateTime);
            ReaderNames.Add(readerName);
            ApbAreaChanged = apbAreaChanged;
        }

        /// <summary>
        /// ToList makes a copy, so later changes to the caller's list do not reach this object; a
        /// null cardholder list throws here.
        /// </summary>
        public CardholderAreaTriggerData(Guid areaUID, List<Guid> cardholderUIDs, DateTime readerDateTime, string readerName, bool apbAreaChanged = false) : this()
        {
            AreaUIDs.Add(areaUID);
            CardholderUIDs = cardholderUIDs.ToList();
            ReaderDateTimes.Add(readerDateTime);
            ReaderNames.Add(readerName);
            ApbAreaChanged = apbAreaChanged;
        }

        public List<Guid> AreaUIDs { get; set; }

        public List<Guid> CardholderUIDs { get; set; }

        public List<DateTime> ReaderDateTimes { get; set; }

        public List<string> ReaderNames { get; set; }

        public bool ApbAreaChanged { get; set; }
    }
}
