/*
 * Attachment inside share contents; its payload lists the elements to share.
 */
using System;
using FacebookHttpLib.Models;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models.Share.ToShare
{
    [Serializable]
    public class AttachmentToShare : AttachmentBase
    {
        [JsonProperty("payload")]
        public PayloadToShare PayLoad { get; set; }
    }
}
