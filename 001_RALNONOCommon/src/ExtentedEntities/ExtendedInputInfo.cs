/*
 * Wraps an existing input record in a serializable data contract that adds live status, arming and
 * naming fields. The constructor copies the source input's values onto the new instance through a
 * memento. It then resets the digital and logical status to their error values and the controller,
 * network and site names to empty strings, so a caller fills them in afterwards.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;
using RALNONO.Common.Collective.Enums;
using System.Diagnostics.CodeAnalysis;

namespace RALNONO.Common.ExtentedEntities
{
	/// <summary>
	/// Holds all the necessary info for an existing input module within the system.
	/// </summary>
	[DataContract]
	public class ExtendedInputInfo : Input
	{
		#region Constructors

		public ExtendedInputInfo( Input input )
		{
			//Memento
			var memento = new ValueTypeMemento<Input>( input );
			memento.Restore( this );

			DigitalStatus = DigitalInputStatus.Error;
			InputControllerName = string.Empty;
			NetworkName = string.Empty;
			SiteName = string.Empty;
			Logical = InputLogicalStatus.Error;

			WeeklyProgram = input.WeeklyProgram;
		}

		#endregion Constructors

		#region Members

		[DataMember]
		public DigitalInputStatus DigitalStatus { get; set; }

		/// <summary>
		/// This property is computed and excluded from both XML and data-contract serialization. It
		/// is true when the current reading matches the configured normal state, for example Closed
		/// with Close or Open with Open; an Error reading gives false.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public bool NoNcType => DigitalStatus == DigitalInputStatus.Closed && InputNormalStatus == InputNormalStatus.Close || DigitalStatus == DigitalInputStatus.Open && InputNormalStatus == InputNormalStatus.Open;

        [SuppressMessage( "Style", "IDE1006:Naming Styles", Justification = "Requested by NVR" )]
		[DataMember]
		public string InputControllerName { get; set; }

		[DataMember]
		public string NetworkName { get; set; }

		[DataMember]
		public string SiteName { get; set; }

		[DataMember]
		public bool Armed { get; set; }

		[DataMember]
		public InputLogicalStatus Logical { get; set; }

		#endregion Members

	} // ExtendedInputInfo

} // RALNONO.Common.ExtentedEntities
