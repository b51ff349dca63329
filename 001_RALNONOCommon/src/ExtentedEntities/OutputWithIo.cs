/*
 * Extends Output with a digital status that notifies listeners whenever it is set; it can copy an
 * existing Output's values and weekly program, and starts the status at NoData.
 */
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;

namespace RALNONO.Common.ExtentedEntities
{
    [DataContract]
    public class OutputWithIo : Output
    {
        private DigitalOutputStatus _digitalStatus;

        public OutputWithIo(Output output)
        {
            // Restores the source output's captured values onto this new instance before the
            // status is set.
            new ValueTypeMemento<Output>(output).Restore(this);
            WeeklyProgram = output.WeeklyProgram;
            DigitalStatus = DigitalOutputStatus.NoData;
        }

        public OutputWithIo()
        {
            DigitalStatus = DigitalOutputStatus.NoData;
        }

        [DataMember]
        public DigitalOutputStatus DigitalStatus
        {
            get => _digitalStatus;
            set
            {
                _digitalStatus = value;
                // Notifies on every assignment, even when the value is unchanged.
                OnPropertyChanged(nameof(DigitalStatus));
            }
        }
    }
}
