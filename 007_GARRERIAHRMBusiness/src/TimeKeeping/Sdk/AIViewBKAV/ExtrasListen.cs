/*
 * Maps a JSON object's "cam_id" integer and "objects" array, each entry deserialized by Json.NET
 * as ObjectListen.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class ExtrasListen
    {
        [JsonProperty("cam_id")]
        public int CamId { get; set; }
        [JsonProperty("objects")]
        public List<ObjectListen> Objects { get; set; }
    }
}
