/*
 * Keeps, per controller UID, a list of temporary card places in a shared static
 * ConcurrentDictionary, each entry pairing the list with its own lock object. Callers add places,
 * remove a set of places, read the highest place or get the list itself; all but GetTemporaryList
 * lock the entry's object while touching the list. CardTempListPlace has no initializer here, so
 * it must be assigned before any method runs.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.ComponentModel.Composition;
using System;

namespace RALNONO.Common.Entities
{
    public class ControllerSynchronizer
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ControllerSynchronizer));
        public static readonly object _lockForCardTempList = new object();

        public static ConcurrentDictionary<Guid, Tuple<object, List<int>>> CardTempListPlace { get; set; }

        public static int GetControllerMaxTempPlace(Guid controllerUID)
        {
            int retVal = 0;
            // An unknown controller and an empty list both give 0; for places {3, 7, 5} the result
            // is 7.
            if (CardTempListPlace.ContainsKey(controllerUID))
            {
                lock (CardTempListPlace[controllerUID].Item1)
                {
                    retVal = CardTempListPlace[controllerUID].Item2.Count == 0
                            ? 0
                            : CardTempListPlace[controllerUID].Item2.Max();
                }
            }
            return retVal;
        }

        public static void RemoveControllerCardPlacesToTempList(Guid controllerUID, IEnumerable<int> places)
        {
            if (!CardTempListPlace.ContainsKey(controllerUID))
            {
                _logger.DebugFormat("No Temporary cards to discard in controller [{0}]", controllerUID);
            }
            else
            {
            
                lock (CardTempListPlace[controllerUID].Item1)
                {
                    // The entry is replaced rather than edited, reusing the same lock object so
                    // other callers stay synchronised on it; a list fetched earlier through
                    // GetTemporaryList is not updated. Except also drops duplicates: {4, 4, 9}
                    // minus {9} leaves {4}.
                    CardTempListPlace[controllerUID] =
                            new Tuple<object, List<int>>(CardTempListPlace[controllerUID].Item1,
                                                         CardTempListPlace[controllerUID].Item2.Except(places).ToList());
                }

            }
        }

        public static void AddControllerCardPlaceToTempList(int place, Guid controllerUID)
        {
            if (CardTempListPlace.ContainsKey(controllerUID))
            {
                lock (CardTempListPlace[controllerUID].Item1)
                {
                    // Duplicates are not checked, so the same place can appear more than once.
                    CardTempListPlace[controllerUID].Item2.Add(place);
                }
            }
            else
            {
                // Two first-time callers can race here; GetOrAdd keeps one entry and both callers
                // add their place to it.
                var entry = CardTempListPlace.GetOrAdd(controllerUID,
                                         new Tuple<object, List<int>>(new object(), new List<int>()));
                lock (entry.Item1)
                {
                    CardTempListPlace[controllerUID].Item2.Add(place);
                }
            }
        }

        



        public static IList<int> GetTemporaryList(Guid controllerUID)
        {
            // Returns the stored list itself without locking; an unknown UID makes the indexer
            // throw KeyNotFoundException.
            return CardTempListPlace[controllerUID].Item2;
        }

        public static int AddControllerCardNextPlaceInTempList(Guid controllerUID, int fromPlace)
        {
            return 0;
        }

        private bool FlushTempCardsToController(Guid controllerUID)
        {
            return true;
        }
    }
}
