/*
 * Exposes a Web API controller reached through the api/{controller}/{id} route, so api/values
 * returns two fixed strings and api/values/5 returns one fixed string for any id.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace RALNONO.Common.Data.Services.Services.Visitors
{
    public class ValuesController : ApiController

    {
        public void Delete(int id)
        {
        }

        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        public string Get(int id)
        {
            return "value";
        }

        public void Post([FromBody] string value)
        {
        }

        public void Put(int id, [FromBody] string value)
        {
        }
    }

}
