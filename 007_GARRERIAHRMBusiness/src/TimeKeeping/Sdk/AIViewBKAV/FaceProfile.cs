/*
 * Models a profile with an id, a "use" flag, a description and a "profile_image" string list,
 * mapped to those JSON keys by Json.NET.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class FaceProfile
    {
        [JsonProperty("id")]
        public string ID { get; set; }
        [JsonProperty("use")]
        public bool Use { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("profile_image")]
        public List<string> Profile_Image { get; set; }
    }
}
