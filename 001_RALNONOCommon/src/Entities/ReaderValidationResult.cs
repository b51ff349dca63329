/*
 * Holds a Success flag and a Results value beside a nested WeeklyProgramValidationResult; the
 * constructor creates that nested result so callers can fill it without a null check.
 */
namespace RALNONO.Common.Entities
{
    public class ReaderValidationResult
    {
        public ReaderValidationResult()
        {
            this.WeeklyProgramValidationResult = new WeeklyProgramValidationResult();
        }

        public WeeklyProgramValidationResult WeeklyProgramValidationResult { get; set; }

        public bool Success { get; set; }

        public Results Result { get; set; }
    }
}
