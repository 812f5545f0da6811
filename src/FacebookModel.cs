/*
 * Holds one outgoing message and turns it into the list of messages actually sent: one per
 * paragraph of text, then one for the attachment.
 */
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
	    /// MemberwiseClone makes a shallow copy, so Recipient and Message stay shared with the
	    /// original.
	    /// </summary>
	    public object Clone()
	    {
	        return this.MemberwiseClone();
	    }
    }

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

        public void Duplicate()
        {
            // Text is split on the |@paragraph@| marker. For example, "Hi|@paragraph@|Bye" gives
            // two text messages, null text gives none, and empty text gives one with empty text.
            // The model and its Message must not be null.
            var paragraphs = _modelOrigin.Message.Text?.Split(new []{ "|@paragraph@|"}, StringSplitOptions.None) ?? new string[0];
            paragraphs.ForEach(AddWithoutAttachment);
            AddWithoutText();
        }

        private void AddWithoutAttachment(string text)
        {
            var copy = _modelOrigin.DeepClone();
            copy.Message.Text = text;
            copy.Message.Attachment = null;
            Models.Add(copy);
        }

        private void AddWithoutText()
        {
            // Only a model with an attachment gets this extra message, with its text cleared.
            if(_modelOrigin.Message.Attachment == null) return;
            var copy = _modelOrigin.DeepClone();
            copy.Message.Text = null;
            Models.Add(copy);
        }
    }

}
