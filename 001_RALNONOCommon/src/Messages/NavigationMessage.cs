/*
 * Describes a navigation request as a container, a view and named string parameters.
 */
using System.Collections.Generic;

namespace RALNONO.Common.Messages
{
    public class NavigationMessage
    {
        public NavigationMessage()
        {
            // Parameters starts as an empty dictionary, so it is not null unless a caller sets it.
            Parameters = new Dictionary<string, string>();
        }
        public string Container { get; set; }
        public string View { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
    }
}
