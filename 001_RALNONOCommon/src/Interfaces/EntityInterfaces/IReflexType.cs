/*
 * A reflex identified by UID and controller, with its tracked collection of controller links.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.EntityInterfaces
{
	public interface IReflexType
	{
	    Guid UID { get;set; }
        Guid ControllerUID { get; set; }
	    TrackableCollection<Controllers_Reflexes> Controllers_Reflexes { get; set; }
	}
}
