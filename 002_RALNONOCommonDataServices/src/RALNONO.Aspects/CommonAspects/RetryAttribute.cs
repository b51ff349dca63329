using System;

namespace RALNONO.Aspects.CommonAspects
{
    /// <summary>
    /// The retry aspect counted in attempts: MaximumNumberOfAttempt runs in all (the first one
    /// included), DelayMillisecondsBetweenAttempt between them, and no new attempt once
    /// TimeoutException milliseconds have passed.
    /// </summary>
    [Serializable]
    public class RetryAttribute : RetryAspect
    {
        public RetryAttribute() : base(2, 1000)
        {
        }

        public int MaximumNumberOfAttempt
        {
            get => MaxRetries + 1;
            set => MaxRetries = Math.Max(0, value - 1);
        }

        public int DelayMillisecondsBetweenAttempt
        {
            get => DelayMilliseconds;
            set => DelayMilliseconds = value;
        }

        public int TimeoutException
        {
            get => TimeoutMilliseconds;
            set => TimeoutMilliseconds = value;
        }
    }
}
