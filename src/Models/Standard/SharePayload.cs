/*
 * Payload of a share attachment; its elements are share elements with share buttons.
 */
using System;
using FacebookHttpLib.Models.Share;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models.Standard
{
    [Serializable]
    public class SharePayload : PayloadBase
    {
        [JsonProperty("elements")]
        public ShareElement[] Elements { get; set; }
    }
}
