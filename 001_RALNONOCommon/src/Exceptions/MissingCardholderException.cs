/*
 * Raised when no cardholder in the database matches the requested terms; the message is fixed.
 */
using System;

namespace RALNONO.Common.Exceptions
{
    public class MissingCardholderException : Exception
    {
        public MissingCardholderException() : base("There is no cardholder respect the terms you asked in the database")
        {

        }
    }
}
