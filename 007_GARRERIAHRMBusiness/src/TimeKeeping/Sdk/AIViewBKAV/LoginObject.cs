/*
 * Carries a username and password serialized under the JSON keys "username" and "userpwd".
 */
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class LoginObject
    {
        [JsonProperty("username")]
        public string UserName { get; set; }
        [JsonProperty("userpwd")]
        public string Password { get; set; }
    }
}
