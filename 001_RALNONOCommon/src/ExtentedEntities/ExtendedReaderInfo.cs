/*
 * Wraps an existing reader record in a serializable data contract that adds controller, network
 * and site names, plus names for its first relay and door alarm. The constructor copies the source
 * reader's values through a memento and empties the three location names. It then copies
 * WeeklyProgram, FirstOutput and DoorAlarmInput across directly.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;

namespace RALNONO.Common.ExtentedEntities
{
	/// <summary>
	/// Holds all the necessary info for an existing reader module within the system.
	/// </summary>
	[DataContract]
	public class ExtendedReaderInfo : Reader
	{
		#region Constructors

		public ExtendedReaderInfo( Reader reader )
		{
			//Memento
			var memento = new ValueTypeMemento<Reader>( reader );
			memento.Restore( this );

			ReaderControllerName = string.Empty;
			NetworkName = string.Empty;
			SiteName = string.Empty;

			WeeklyProgram = reader.WeeklyProgram;
			FirstOutput = reader.FirstOutput;
			DoorAlarmInput = reader.DoorAlarmInput;
		}

        #endregion Constructors

        #region Members

        [DataMember]
        public string NetworkName { get; set; }


        [SuppressMessage( "Style", "IDE1006:Naming Styles", Justification = "Requested by NVR" )]
        [DataMember]
        public string ReaderControllerName { get; set; }

        [DataMember]
        public string SiteName { get; set; }

        /// <summary>
        /// The constructor does not set this name, so it stays null until a caller assigns it; the
        /// same holds for DoorAlarmName.
        /// </summary>
        [DataMember]
        public string FirstRelayName { get; set; }

        [DataMember]
        public string DoorAlarmName { get; set; }

        #endregion Members

    } // ExtendedReaderInfo

} // RALNONO.Common.ExtentedEntities
