/*
 * Maps the JSON of an AI camera monitor profile onto Newtonsoft.Json models, with MonitorProfile
 * as the root holding Extras (which nests Server) and Params. Each class is built through its
 * [JsonConstructor] constructor, whose JsonProperty parameter names match the property keys, so
 * get-only properties are filled only there. MonitorProfile.Enable and Uuid keep setters, so a
 * profile can be changed after it is read and serialized back.
 */
#region

using System.Collections.Generic;
using Newtonsoft.Json;

#endregion

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    /// <summary>
    ///     thông tin phản hồi từ AI camera sau khi gọi các services khởi tạo camera
    /// </summary>
    public class Server
    {
        /// <summary>
        /// Json.NET calls this constructor because of the attribute, passing each JSON key to the
        /// parameter with the same JsonProperty name; a key missing from the JSON arrives as null,
        /// false or 0.
        /// </summary>
        [JsonConstructor]
        public Server([JsonProperty("access_token")]
            string accessToken, [JsonProperty("backup")]
            bool backup, [JsonProperty("notify_server")]
            NotifyServer notifyServer, [JsonProperty("url_data")]
            string urlData, [JsonProperty("url_media")]
            string urlMedia, [JsonProperty("use")]
            bool use)
        {
            AccessToken = accessToken;
            Backup = backup;
            NotifyServer = notifyServer;
            UrlData = urlData;
            UrlMedia = urlMedia;
            Use = use;
        }

        /// <summary>
        /// Get-only, so the token read from JSON cannot be replaced afterwards; serializing writes
        /// it again under access_token.
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; }

        [JsonProperty("backup")]
        public bool Backup { get; }

        [JsonProperty("notify_server")]
        public NotifyServer NotifyServer { get; }

        [JsonProperty("url_data")]
        public string UrlData { get; }

        [JsonProperty("url_media")]
        public string UrlMedia { get; }

        [JsonProperty("use")]
        public bool Use { get; }
    }

    public class Extras
    {
        [JsonConstructor]
        public Extras(
            [JsonProperty("alarm_output")]
            bool alarmOutput, [JsonProperty("cam_id")]
            int camId, [JsonProperty("email")]
            Email email, [JsonProperty("event_type")]
            string eventType, [JsonProperty("ftp")]
            Ftp ftp, [JsonProperty("server")]
            Server server)
        {
            AlarmOutput = alarmOutput;
            CamId = camId;
            Email = email;
            EventType = eventType;
            Ftp = ftp;
            Server = server;
        }

        [JsonProperty("alarm_output")]
        public bool AlarmOutput { get; }

        [JsonProperty("cam_id")]
        public int CamId { get; }

        [JsonProperty("email")]
        public Email Email { get; }

        [JsonProperty("event_type")]
        public string EventType { get; }

        [JsonProperty("ftp")]
        public Ftp Ftp { get; }

        [JsonProperty("server")]
        public Server Server { get; }
    }

    public class Params
    {
        /// <summary>
        /// The zones list is untyped, so each element stays in whatever form Json.NET gives an
        /// object-typed value, such as a JObject.
        /// </summary>
        [JsonConstructor]
        public Params([JsonProperty("height")]
            int height, [JsonProperty("width")]
            int width, [JsonProperty("zones")]
            List<object> zones)
        {
            Height = height;
            Width = width;
            Zones = zones;
        }

        [JsonProperty("height")]
        public int Height { get; }

        [JsonProperty("width")]
        public int Width { get; }

        /// <summary>
        /// Exposes the same list passed to the constructor through a read-only view; no copy is
        /// made.
        /// </summary>
        [JsonProperty("zones")]
        public IReadOnlyList<object> Zones { get; }
    }

    /// <summary>
    ///     profile băch camera
    /// </summary>
    public class MonitorProfile
    {
        /// <summary>
        ///     constructor cho json json
        /// </summary>
        [JsonConstructor]
        public MonitorProfile(

            [JsonProperty("enable")]
            bool enable, [JsonProperty("extras")]
            Extras extras, [JsonProperty("params")]
            Params @params, [JsonProperty("record")]
            bool record, [JsonProperty("schedule_time")]
            List<object> scheduleTime, [JsonProperty("sleep")]
            int sleep, [JsonProperty("tags")]
            object tags, [JsonProperty("type")]
            string type)
        {
            Enable = enable;
            Extras = extras;
            // The @ prefix lets the keyword params serve as a parameter name.
            Params = @params;
            Record = record;
            ScheduleTime = scheduleTime;
            Sleep = sleep;
            Tags = tags;
            Type = type;
        }

        [JsonProperty("enable")]
        public bool Enable { get; set; }

        [JsonProperty("extras")]
        public Extras Extras { get; }

        [JsonProperty("params")]
        public Params Params { get; }

        [JsonProperty("record")]
        public bool Record { get; }

        [JsonProperty("schedule_time")]
        public IReadOnlyList<object> ScheduleTime { get; }

        [JsonProperty("sleep")]
        public int Sleep { get; }

        /// <summary>
        /// Typed as object rather than the Tags class, so any JSON shape for tags is kept as read.
        /// </summary>
        [JsonProperty("tags")]
        public object Tags { get; }

        [JsonProperty("type")]
        public string Type { get; }

        /// <summary>
        /// Not a constructor parameter: Json.NET sets it through this setter after construction,
        /// and callers can assign it before sending the profile.
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }
    }
}

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    /// <summary>
    /// Declares no members, so an instance serializes as an empty JSON object.
    /// </summary>
    public class Tags
    {
    }
}
