/*
 * Models a message button: each button has a type and title, and the two subclasses add a postback
 * payload or a url, which Json.NET still writes when they sit in Button arrays.
 */
using System;
using Newtonsoft.Json;

namespace FacebookHttpLib.Bot.Models
{
    [Serializable]
    public class Button
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
    }

    [Serializable]
    public class PayLoadButton : Button
    {
        [JsonProperty("payload")]
        public string Payload { get; set; }
    }

    [Serializable]
    public class UrlButton : Button
    {
        [JsonProperty("url")]
        public string Url { get; set; }
        
    }
}
