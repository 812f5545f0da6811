/*
 * Payload inside shared content, listing elements that each carry a default action and buttons.
 */
using System;
using FacebookHttpLib.Bot.Models.Share.ToShare;
using FacebookHttpLib.Models;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models.Share.ToShare
{
    [Serializable]
    public class PayloadToShare : PayloadBase
    {
        [JsonProperty("elements")]
        public ElementToShare[] Elements { get; set; }
    
    }
}
