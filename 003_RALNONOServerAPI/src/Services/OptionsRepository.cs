using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Control;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.Options;
using RALNONO.Server.API.Interface.Helpers;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;

namespace RALNONO.Server.API.Services
{
    /// <summary>
    /// Reads the web client's options from the options row that the RALNONO server keeps in
    /// GenericInformations (API_GenericInformation.OptionsUID).
    /// </summary>
    public class OptionsRepository : IOptionsRepository
    {
        private readonly Am8ApiDbContext _context;

        public OptionsRepository(Am8ApiDbContext context)
        {
            _context = context;
        }

        public async Task<Dictionary<string, object>> GetOptions()
        {
            var row = await _context.API_GenericInformations
                .FirstOrDefaultAsync(g => g.UID == API_GenericInformation.OptionsUID);
            JToken options = string.IsNullOrEmpty(row?.SerializedData) ? new JObject() : JToken.Parse(row.SerializedData);

            var cardholdersOptions = new CardholdersOptions
            {
                AllowDuplicateName = OptionValue(options, "AllowDuplicateName"),
                UniqueNumberRequired = OptionValue(options, Constants.Strings.Options_UniqueCardholderNumberRequired)
            };
            return new Dictionary<string, object> { { Constants.Strings.Options_CardholdersOptions, cardholdersOptions } };
        }

        /// <summary>
        /// The Value of the named option, wherever it stands in the stored option groups; null when
        /// it is not set.
        /// </summary>
        private static bool? OptionValue(JToken options, string name)
        {
            var value = options.SelectTokens("$.." + name).FirstOrDefault();
            if (value is JObject parameter)
                value = parameter["Value"];
            return value != null && value.Type == JTokenType.Boolean ? value.Value<bool>() : (bool?)null;
        }
    }
}
