/*
 * Maps a JSON object's "cam_id" integer and "objects" array, each entry deserialized by Json.NET
 * as ObjectImage.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class ExtrasFaceLog
    {
        [JsonProperty("cam_id")]
        public int CamId { get; set; }
        [JsonProperty("objects")]
        public List<ObjectImage> Objects { get; set; }
    }
}
