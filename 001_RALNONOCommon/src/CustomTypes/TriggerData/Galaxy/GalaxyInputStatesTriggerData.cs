/*
 * Reports input changes for one controller as two lists of (input identifier, state) tuples, one
 * for omit states and one for open or close states. It also carries a flag for automatic refresh.
 */
using System;
using System.Collections.Generic;
using static RALNONO.Common.Collective.Enums.GalaxyEnums;

namespace RALNONO.Common.CustomTypes.TriggerData.Galaxy
{
    public class GalaxyInputStatesTriggerData 
    {
        public GalaxyInputStatesTriggerData(Guid controllerUID, 
            bool fromAutomaticRefresh, 
            List<Tuple<Guid, GalaxyOmitState>> changedOmitList = null, 
            List<Tuple<Guid, GalaxyInsideState>> openCloseList = null)
        {
            ControllerUID = controllerUID; 
            FromAutomaticTimerRefresh = fromAutomaticRefresh;
            
            // Null list arguments become empty lists, so both lists are non-null after the public
            // constructor; the protected constructor leaves them null.
            ChangedOmitInputUIDs = changedOmitList ?? new List<Tuple<Guid, GalaxyOmitState>>();
            ChangedOpenCloseInputUIDs = openCloseList ?? new List<Tuple<Guid, GalaxyInsideState>>();
        }

        protected GalaxyInputStatesTriggerData()
        {
        }

        public List<Tuple<Guid, GalaxyOmitState>> ChangedOmitInputUIDs { get; set; }

        public List<Tuple<Guid,GalaxyInsideState>> ChangedOpenCloseInputUIDs { get; set; }

        public Guid ControllerUID { get; set; }

        public bool FromAutomaticTimerRefresh { get; set; }
    }
}
