/*
 * Declares one rule for a visit's visitor entry: EndVisitDateTime is compared with
 * StartVisitDateTime using IsAfter, and must be the later of the two.
 */
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;

namespace RALNONO.Common.Entities.MetaData
{
    public class VisitVisitorMetadata
    {
        [DateCompareFieldValidation(OtherPropertyName = "StartVisitDateTime", CompareOperator = DateCompareOperators.IsAfter, ErrorMessage = "~~~The end date time must be after start date time")]
        public object EndVisitDateTime { get; set; }
    }
}
