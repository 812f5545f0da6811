/*
 * Body sent under "message": text, attachment and quick replies are all optional, and the
 * duplicator sends text and attachment in separate messages.
 */
using System;
using FacebookHttpLib.Bot.Models.Standard;
using FacebookHttpLib.Models;
using Newtonsoft.Json;

namespace FacebookHttpLib.Bot.Models
{
    [Serializable]
    public class Message
    {
        /// <summary>
        /// Text.
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// Attachment.
        /// </summary>
        [JsonProperty("attachment")]
        public Attachment Attachment { get; set; }

        /// <summary>
        /// Quick replies.
        /// </summary>
        [JsonProperty("quick_replies")]
        public QuickReplies[] QuickReplies { get; set; }
    }
}
