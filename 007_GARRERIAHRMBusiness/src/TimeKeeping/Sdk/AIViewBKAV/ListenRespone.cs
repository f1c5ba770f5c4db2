/*
 * Maps a JSON record shaped like FaceLog's but without "eventId", adding "pathImage" and
 * "path_cr_Image", with "extras" read as ExtrasListen and "tags" as TagsListen.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class ListenRespone
    {
        /// <summary>
        /// Elements are object, so each stays whatever Json.NET produces for its JSON value;
        /// PathCrImage works the same way.
        /// </summary>
        [JsonProperty("crop_id")]
        public List<object> CropId { get; set; }
        [JsonProperty("extras")]
        public ExtrasListen Extras { get; set; }
        [JsonProperty("image_id")]
        public string ImageId { get; set; }
        [JsonProperty("monitor_uuid")]
        public string MonitorUuid { get; set; }
        [JsonProperty("pathImage")]
        public string PathImage { get; set; }
        [JsonProperty("path_cr_Image")]
        public List<object> PathCrImage { get; set; }
        [JsonProperty("tags")]
        public TagsListen Tags { get; set; }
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
