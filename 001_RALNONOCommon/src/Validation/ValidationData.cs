/*
 * A property bag of untyped values plus a UID and an owner site UID, with no behavior of its own.
 */
using System;

namespace RALNONO.Common.Validation
{
    public class ValidationData
    {
        public object CombinedValue { get; set; }
        public object ThirdValue { get; set; }
        public Guid UID { get; set; }
        public Guid OwnerSiteUID { get; set; }
        public object ValidatedData { get; set; }
    }
}
