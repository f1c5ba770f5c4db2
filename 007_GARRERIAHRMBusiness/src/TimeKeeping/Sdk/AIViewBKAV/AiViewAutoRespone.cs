/*
 * Plain data classes that Newtonsoft.Json fills from a JSON message. AiViewAutoRespone is the root
 * and holds identifiers, a time, and nested TagsRes and ExtrasRes objects. ExtrasRes carries a
 * list of Object entries, and each entry holds a Zone. Each JsonProperty attribute binds a JSON
 * key to its property, so renaming a C# property keeps the wire format but editing an attribute
 * string changes it.
 */
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class TagsRes
    {
        public TagsRes()
        {
        }

        /// <summary>
        /// An int is left at 0 when its key is missing, so 0 cannot be told apart from an absent
        /// value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("group_id")]
        public int GroupId { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("cam_id")]
        public int CamId { get; set; } 
    }
    
    public class ExtrasRes
    {
        public ExtrasRes()
        {
        }

        /// <summary>
        /// Kept as the raw Base64 text; nothing in these classes decodes it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("base64")]
        public string Base64 { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("cam_id")]
        public int CamId { get; set; } 
            
        /// <summary>
        /// Object resolves to the class declared below, not System.Object, because types in the
        /// enclosing namespace take precedence over the using System directive.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("objects")]
        public List<Object> Objects { get; set; } 
    }
    
    public class Zone
    {
        public Zone()
        {
        }

        [Newtonsoft.Json.JsonProperty("name")]
        public List<string> Name { get; set; } 
    }

    public class Object
    {
        public Object()
        {
        }

        [Newtonsoft.Json.JsonProperty("zone")]
        public Zone Zone { get; set; } 
            
        /// <summary>
        /// Each list stays null when its key is absent, so callers must check it before iterating.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("locations")]
        public List<int> Locations { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("embeddings")]
        public List<int> Embeddings { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("profileId")]
        public string ProfileId { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("duplicate_id")]
        public List<string> DuplicateId { get; set; } 
    }
    
    public class AiViewAutoRespone
    {
        public AiViewAutoRespone()
        {
        }

        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("uuid")]
        public string Uuid { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("monitor_uuid")]
        public string MonitorUuid { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("tags")]
        public TagsRes Tags { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("extras")]
        public ExtrasRes Extras { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("crop_id")]
        public List<string> CropId { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("image_id")]
        public string ImageId { get; set; } 
            
        [Newtonsoft.Json.JsonProperty("video_id")]
        public string VideoId { get; set; } 
            
        /// <summary>
        /// Non-nullable, so a missing time key leaves the value at DateTime.MinValue.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("time")]
        public DateTime Time { get; set; } 
    }
}
