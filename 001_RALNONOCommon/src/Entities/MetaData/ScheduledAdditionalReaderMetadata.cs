/*
 * Declares the attributes on a scheduled additional reader. The only validation is a date
 * comparison between ToDateValid and FromDateValid. The three Self name properties are marked
 * MachineField.
 */
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;

namespace RALNONO.Common.Entities.MetaData
{
    public class ScheduledAdditionalReaderMetadata
    {
        public object ReaderUID { get; set; }
        public object FromDateValid { get; set; }
        
        /// <summary>
        /// The comparison uses the IsAfter operator against FromDateValid. Per its message,
        /// ToDateValid must be later than FromDateValid.
        /// </summary>
        [DateCompareFieldValidation(OtherPropertyName = "FromDateValid", CompareOperator = DateCompareOperators.IsAfter, ErrorMessage = "ToDateMustBeLaterThanFromDate")]
        public object ToDateValid { get; set; }
        [MachineField]
        public object SelfWeeklyProgramName { get; set; }
        [MachineField]
        public object SelfReaderName { get; set; }
        [MachineField]
        public object SelfCardholderName { get; set; }

    }
}
