/*
 * Extends Input with a live digital reading and derives a logical status from that reading
 * combined with the input's normally-open or normally-closed wiring. Instances are built from an
 * Input or refreshed from one, in both cases through ValueTypeMemento, while the weekly program
 * and input group are copied separately.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;

namespace RALNONO.Common.ExtentedEntities
{
    [DataContract]
    public class InputWithIo : Input
    {
        public InputWithIo(Input input)
        {
            var memento = new ValueTypeMemento<Input>(input);
            memento.Restore(this);
            WeeklyProgram = input.WeeklyProgram;
            DigitalStatus = DigitalInputStatus.Unknown;

            if (input.InputGroup != null)
            {
                // A fresh InputGroup receives the restored group state, so this object does not
                // share its group instance with the source input.
                InputGroup = new InputGroup();
                var memento2 = new ValueTypeMemento<InputGroup>(input.InputGroup);
                memento2.Restore(InputGroup);
            }
        }

        public void GetUpdateFromInput(Input input)
        {
            // The current digital reading is saved before the restore and put back after it, so
            // refreshing configuration from an Input keeps the live status; when input.InputGroup
            // is null the existing group is kept.
            var digStatus = DigitalStatus;
            var memento = new ValueTypeMemento<Input>(input);
            memento.Restore(this);
            DigitalStatus = digStatus;

            WeeklyProgram = input.WeeklyProgram;

            if (input.InputGroup != null)
            {
                InputGroup = new InputGroup();
                var memento2 = new ValueTypeMemento<InputGroup>(input.InputGroup);
                memento2.Restore(InputGroup);
            }
        }

        public InputWithIo()
        {
            DigitalStatus = DigitalInputStatus.Unknown;
        }

        private DigitalInputStatus _digitalStatus;

        [DataMember]
        public DigitalInputStatus DigitalStatus
        {
            get
            {
                return _digitalStatus;
            }
            set
            {
                // Equal values return early so no notifications fire; otherwise LogicalStatusForIO
                // is announced too, because it is computed from this value.
                if(value == _digitalStatus)
                    return;
                _digitalStatus = value;
                OnPropertyChanged("DigitalStatus");
                OnPropertyChanged("LogicalStatusForIO");
            }
        }

        /// <summary>
        /// Computed only, so excluded from both serializers. Example: NinthState on a
        /// NormallyClosed input gives Normal, the same state on a NormallyOpen input gives Alarm;
        /// Short and Open map regardless of wiring.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public InputLogicalStatus LogicalStatusForIO
        {
            get
            {
                if ((DigitalStatus == DigitalInputStatus.NinthState && InputNormalStatus == Collective.Enums.InputNormalStatus.NormallyClosed) ||
                    (DigitalStatus == DigitalInputStatus.Normal && InputNormalStatus == Collective.Enums.InputNormalStatus.NormallyOpen))
                    return InputLogicalStatus.Normal;
                if ((DigitalStatus == DigitalInputStatus.NinthState && InputNormalStatus == Collective.Enums.InputNormalStatus.NormallyOpen) ||
                    (DigitalStatus == DigitalInputStatus.Normal && InputNormalStatus == Collective.Enums.InputNormalStatus.NormallyClosed))
                    return InputLogicalStatus.Alarm;

                if (DigitalStatus == DigitalInputStatus.Short)
                    return InputLogicalStatus.Tamper;

                if (DigitalStatus == DigitalInputStatus.Open)
                    return InputLogicalStatus.Open;

                return InputLogicalStatus.Unknown;
            }
        }
    }
}
