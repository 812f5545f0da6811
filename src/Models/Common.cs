/*
 * Base types shared by the standard and share models: recipient id, attachment type, payload
 * template_type, and element title, subtitle and image_url. Quick replies and a default action are
 * also defined here.
 */
using System;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models
{
    [Serializable]
    public class Recipient
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Subclasses pair this type with their own payload property: Attachment, ShareAttachment and
    /// AttachmentToShare.
    /// </summary>
    [Serializable]
    public class AttachmentBase
    {
        [JsonProperty("type")]
        public string Type { get; set; }
    }

    [Serializable]
    public class PayloadBase
    {
        [JsonProperty("template_type")]
        public string TemplateType { get; set; }
    }

    [Serializable]
    public class ElementBase
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("subtitle")]
        public string Subtitle { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }
    }

   [Serializable]
    public class QuickReplies
    {
        [JsonProperty("content_type")]
        public string ContentType { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("payload")]
        public string Payload { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// ElementToShare uses this type for its default_action object.
    /// </summary>
    public class DefaultAction
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
