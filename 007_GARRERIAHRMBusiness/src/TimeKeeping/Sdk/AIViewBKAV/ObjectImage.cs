/*
 * Holds one entry of ExtrasFaceLog's "objects" array: "description" and "profileId" strings, plus
 * "embedding" read as doubles and "locations" read as ints.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class ObjectImage
    {
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("embedding")]
        public List<double> Embedding { get; set; }
        [JsonProperty("locations")]
        public List<int> Locations { get; set; }
        [JsonProperty("profileId")]
        public string ProfileId { get; set; }
    }
}
