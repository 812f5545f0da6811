/*
 * Attachment whose payload holds share elements; it is the top of the share template chain.
 */
using System;
using FacebookHttpLib.Models.Standard;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models.Share
{
    [Serializable]
    public class ShareAttachment : AttachmentBase
    {
        [JsonProperty("payload")]
        public SharePayload Payload { get; set; }

        
    }
}
