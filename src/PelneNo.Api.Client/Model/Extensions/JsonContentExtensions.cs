/*
 * Turns any object into a UTF-8 application/json body serialized with Newtonsoft.Json; the
 * endpoint classes use it as POST content.
 */
using System.Text;
using Newtonsoft.Json;

namespace PelneNo.Api.Model.Extensions
{
    public static class JsonContentExtensions
    {
        public static HttpContent AsJson(this object o)
        {
            return new StringContent(JsonConvert.SerializeObject(o), Encoding.UTF8, "application/json");
        }
    }
}
