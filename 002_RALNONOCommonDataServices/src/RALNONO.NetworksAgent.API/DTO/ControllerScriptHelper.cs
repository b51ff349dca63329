using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.NetworksAgent.API.DTO
{
    /// <summary>Reads a controller script: one command a line, its parameters after the first space.</summary>
    public static class ControllerScriptHelper
    {
        /// <summary>The (command, parameters) of each non-empty line of the script, in order.</summary>
        public static List<Tuple<string, string>> GetCommandParameterList(string script)
        {
            return (script ?? string.Empty)
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Trim())
                .Where(p => p.Length > 0)
                .Select(p =>
                {
                    var space = p.IndexOf(' ');
                    return space < 0 ? Tuple.Create(p, string.Empty) : Tuple.Create(p.Substring(0, space), p.Substring(space + 1).Trim());
                })
                .ToList();
        }
    }
}
