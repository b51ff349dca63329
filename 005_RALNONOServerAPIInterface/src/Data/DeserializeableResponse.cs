/*
 * Page of results returned as strings, plus the total item count across all pages.
 */
using System.Collections.Generic;

namespace RALNONO.Server.API.Interface.Data
{
    public class DeserializeableResponse
    {
        public IEnumerable<string> StringValues { get; set; }
        public int TotalItems { get; set; }
    }
}
