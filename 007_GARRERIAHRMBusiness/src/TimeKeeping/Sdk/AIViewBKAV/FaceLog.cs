/*
 * Maps one JSON record onto properties through Json.NET: "eventId", "time", several id strings, a
 * "type" string, an "extras" block read as ExtrasFaceLog and a "tags" object read as TagsFaceLog.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class FaceLog
    {
        /// <summary>
        /// Elements are object, so each stays whatever Json.NET produces for its JSON value.
        /// </summary>
        [JsonProperty("crop_id")]
        public List<object> CropId { get; set; }
        [JsonProperty("eventId")]
        public int EventId { get; set; }
        [JsonProperty("extras")]
        public ExtrasFaceLog Extras { get; set; }
        [JsonProperty("image_id")]
        public string ImageId { get; set; }
        [JsonProperty("monitor_uuid")]
        public string MonitorUuid { get; set; }
        [JsonProperty("tags")]
        public TagsFaceLog Tags { get; set; }
        /// <summary>
        /// A missing "time" key leaves DateTime's default; a string Json.NET cannot read as a date
        /// fails deserialization.
        /// </summary>
        [JsonProperty("time")]
        public DateTime Time { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("video_id")]
        public string VideoId { get; set; }
    }
}
