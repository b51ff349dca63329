/*
 * Wraps an existing output record in a serializable data contract that adds controller, network
 * and site names plus a digital status. The constructor copies the source output's values onto the
 * new instance through a memento. It then sets the status to ControllerControlled and the names to
 * empty strings until a caller fills them.
 */
using System.Runtime.Serialization;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;
using RALNONO.Common.Collective.Enums;
using System.Diagnostics.CodeAnalysis;

namespace RALNONO.Common.ExtentedEntities
{
	/// <summary>
	/// Holds all the necessary info for an existing output module within the system.
	/// </summary>
	[DataContract]
	public class ExtendedOutputInfo : Output
	{
		#region Constructors

		public ExtendedOutputInfo( Output output )
		{
			//Memento
			var memento = new ValueTypeMemento<Output>( output );
			memento.Restore( this );

			// Unlike the input wrapper, the starting status here is not an error value.
			DigitalStatus = DigitalOutputStatus.ControllerControlled;
			OutputControllerName = string.Empty;
			NetworkName = string.Empty;
			SiteName = string.Empty;

			WeeklyProgram = output.WeeklyProgram;
		}

        #endregion Constructors

        #region Members

        [DataMember]
        public DigitalOutputStatus DigitalStatus { get; set; }

        [DataMember]
        public string NetworkName { get; set; }

        [SuppressMessage( "Style", "IDE1006:Naming Styles", Justification = "Requested by NVR" )]
        [DataMember]
        public string OutputControllerName { get; set; }

        [DataMember]
        public string SiteName { get; set; }

		#endregion Members

	} // ExtendedOutputInfo

} // RALNONO.Common.ExtentedEntities
