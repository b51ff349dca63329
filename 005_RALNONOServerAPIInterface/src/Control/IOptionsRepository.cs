using System.Collections.Generic;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Control
{
    public interface IOptionsRepository
    {
        /// <summary>
        /// The options that the web client reads (GetLiteOptions), by option name.
        /// </summary>
        Task<Dictionary<string, object>> GetOptions();
    }
}
