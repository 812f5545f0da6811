/*
 * Content carried by a share button; its attachment holds the elements to share.
 */
using System;
using FacebookHttpLib.Models.Share.ToShare;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models.Share
{
    [Serializable]
    public class ShareContents
    {
        [JsonProperty("attachment")]
        public AttachmentToShare Attachment { get; set; }
    }
}
