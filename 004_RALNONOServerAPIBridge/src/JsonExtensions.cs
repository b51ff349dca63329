/*
 * Turns an exception into a string dictionary of its type name, message and stack trace, which the
 * repositories put in OtherInfo.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.Server.API.Bridge
{
    public static class JsonExtensions
    {
        public static Dictionary<string, string> ToJson(this Exception ex)
        {
            return new Dictionary<string, string>
            {
                { "Type", ex.GetType().ToString() },
                { "Message", ex.Message },
                { "StackTrace", ex.StackTrace }
            };
        }
    }
}
