/*
 * Reports a validation failure, optionally with a message passed on to ApplicationException.
 */
using System;

namespace RALNONO.Common.Exceptions
{
    public class ValidateException : ApplicationException
    {
        public ValidateException(string app) : base(app)
        {
        }

       

        public ValidateException()
        {
        }
       
    }

}
