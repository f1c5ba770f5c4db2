/*
 * Carries the message, status flag and uuid of a monitor service reply, bound to JSON keys through
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class MonitorRespone
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("status")]
        public bool Status { get; set; }

        [JsonProperty("uuid")]
        public string Uuid { get; set; }
    }

}
