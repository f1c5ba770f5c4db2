/*
 * Holds three read-only settings types whose get-only properties have no setters, so Json.NET can
 * fill them only through their JsonConstructor constructors, matching "use" and "sleep" keys to
 * parameters.
 */
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class Email
    {
        [JsonConstructor]
        public Email([JsonProperty("use")] bool use)
        {
            Use = use;
        }

        [JsonProperty("use")]
        public bool Use { get; }
    }

    public class Ftp
    {
        [JsonConstructor]
        public Ftp([JsonProperty("use")] bool use)
        {
            Use = use;
        }

        [JsonProperty("use")]
        public bool Use { get; }
    }

    public class NotifyServer
    {
        [JsonConstructor]
        public NotifyServer([JsonProperty("sleep")] int sleep,
                            [JsonProperty("use")] bool use)
        {
            Sleep = sleep;
            Use = use;
        }

        [JsonProperty("sleep")]
        public int Sleep { get; }

        [JsonProperty("use")]
        public bool Use { get; }
    }
}
