/*
 * Standard template attachment: its payload holds elements, and each element carries title,
 * subtitle, image and buttons. The type and template_type fields come from the common base
 * classes.
 */
using System;
using FacebookHttpLib.Models;
using Newtonsoft.Json;

namespace FacebookHttpLib.Bot.Models.Standard
{
    [Serializable]
    public class Attachment : AttachmentBase
    {
        /// <summary>
        /// Standard payload.
        /// </summary>
        [JsonProperty("payload")]
        public Payload Payload { get; set; }
    }

    [Serializable]
    public class Payload : PayloadBase
    {
        /// <summary>
        /// Elements to show.
        /// </summary>
        [JsonProperty("elements")]
        public Element[] Elements { get; set; }
    }

    [Serializable]
    public class Element : ElementBase
    {
        [JsonProperty("buttons")]
        public Button[] Buttons { get; set; }
    }
}
