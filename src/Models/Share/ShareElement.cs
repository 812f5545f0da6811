/*
 * Template element whose buttons are share buttons instead of plain buttons.
 */
using System;
using FacebookHttpLib.Models;
using Newtonsoft.Json;

namespace FacebookHttpLib.Models.Share
{
    [Serializable]
    public class ShareElement : ElementBase
    {
        [JsonProperty("buttons")]
        public SharedButton[] Buttons { get; set; }
    }
}
