/*
 * Reports a failed job: the job's UID becomes the message and the cause is kept as the inner
 * exception.
 */
using System;

namespace RALNONO.Common.Exceptions
{
    public class FaultJobException : ApplicationException
    {
        public FaultJobException(Guid jobUID, Exception exception) : base(jobUID.ToString(), exception)
        {
           
        }
    }

}
