using System;
using System.Runtime.Serialization;

namespace RALNONO.Licensing.Exceptions
{
    /// <summary>
    /// Thrown when an action would go beyond the licence. The message is a translation key; the
    /// parameters fill its placeholders.
    /// </summary>
    [Serializable]
    public class LicenseViolationException : Exception
    {
        public LicenseViolationException(string message, params string[] parameters) : base(message)
        {
            Parameters = parameters ?? new string[0];
        }

        protected LicenseViolationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Parameters = (string[])info.GetValue(nameof(Parameters), typeof(string[]));
        }

        public string[] Parameters { get; private set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(Parameters), Parameters);
        }
    }
}
