/*
 * Button of a share element; share_contents holds the attachment that gets shared.
 */
using System;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models.Share
{
    [Serializable]
    public class SharedButton
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("share_contents")]
        public ShareContents ShareContents { get; set; }
    }
}
