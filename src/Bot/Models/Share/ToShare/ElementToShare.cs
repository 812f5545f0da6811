/*
 * Element inside shared content, adding a default action and its own buttons to the common title,
 * subtitle and image.
 */
using System;
using FacebookHttpLib.Models;
using Newtonsoft.Json;

namespace FacebookHttpLib.Bot.Models.Share.ToShare
{
    [Serializable]
    public class ElementToShare : ElementBase
    {
        [JsonProperty("default_action")]
        public DefaultAction DefaultAction { get; set; }

        [JsonProperty("buttons")]
        public Button[] Buttons { get; set; }
    }
}
