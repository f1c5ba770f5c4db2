/*
 * Reads a login reply: "access_token" into Token and the boolean "status" into Status.
 */
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class LoginTokenRespone
    {
        [JsonProperty("access_token")]
        public string Token { get; set; }

        [JsonProperty("status")]
        public bool Status { get; set; }
    }

}
