// Job results read back from JSON.
using Newtonsoft.Json;
using RALNONO.Common.Entities;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class JobResultConverterTests
    {
        public class PlainJobResult : JobResult
        {
        }

        [Fact]
        public void JobResultConverter_ReadsChildResultsAsTheirOwnType()
        {
            var result = new PlainJobResult();
            result.ChildsResults.Add(new PlainJobResult());
            var settings = new JsonSerializerSettings { Converters = { new JobResultConverter() } };

            // The result is serialized with default settings and read back through the converter.
            // The single child is expected back as PlainJobResult.
            var read = JsonConvert.DeserializeObject<JobResult>(JsonConvert.SerializeObject(result), settings);

            Assert.IsType<PlainJobResult>(Assert.Single(read.ChildsResults));
        }
    }
}
