using System;
using System.Collections.Generic;
using FacebookHttpLib.Bot.Models;
using FacebookHttpLib.Models;
using Newtonsoft.Json;
using MoreLinq;
using Evrifen.Service.Utilities;

namespace FacebookHttpLib
{
    [Serializable]
    public class FacebookModel : ICloneable
    {
        [JsonProperty("recipient")]
        public Recipient Recipient { get; set; }

        [JsonProperty("message")]
        public Message Message { get; set; }

	    /// <summary>
	    /// Shallow copy: Recipient and Message are shared with the source, so this must not be used
	    /// where parts will be changed.
	    /// </summary>
	    public object Clone()
	    {
	        return this.MemberwiseClone();
	    }
    }

    /// <summary>
    /// Builds the sequence of outgoing messages from one model: one text-only model per paragraph,
    /// then an attachment-only model if there is an attachment.
    /// </summary>
    public class FacebookModelDuplicator
    {
        private readonly FacebookModel _modelOrigin;
        public List<FacebookModel> Models { get; private set; } 

        private FacebookModelDuplicator()
        {
            Models = new List<FacebookModel>();
        }

        public FacebookModelDuplicator(FacebookModel model) : this()
        {
            _modelOrigin = model;
            Duplicate();
        }

        /// <summary>
        /// Throws if the model or its Message is null. Calling this again appends a second set of
        /// copies to Models.
        /// </summary>
        public void Duplicate()
        {
            // "a|@paragraph@|b" gives two messages; an empty text gives one empty message; a null
            // text gives none. Empty pieces from adjacent markers are kept.
            var array = _modelOrigin.Message.Text?.Split(new []{ "|@paragraph@|"}, StringSplitOptions.None) ?? new string[0];
            array.ForEach(AddWithoutAttachment);
            AddWithoutText();
        }

        private void AddWithoutAttachment(string text)
        {
            // A deep copy is needed because Text and Attachment are changed on the copy's Message.
            var temp = _modelOrigin.DeepClone();
            temp.Message.Text = text;
            temp.Message.Attachment = null;
            Models.Add(temp);
        }

        private void AddWithoutText()
        {
            if(_modelOrigin.Message.Attachment == null) return;
            var temp = _modelOrigin.DeepClone();
            // Quick replies stay on both the text copies and the attachment copy.
            temp.Message.Text = null;
            Models.Add(temp);
        }
    }

}
