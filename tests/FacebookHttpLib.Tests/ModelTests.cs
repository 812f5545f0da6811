/*
 * Checks the models without a server, covering two things: how FacebookModelDuplicator splits one
 * model into sends, and the JSON names the share-template classes serialize to. Model builds the
 * fixture with recipient 1001, a quick reply and a generic template. ApiHandlerTests also posts
 * it.
 */
using FacebookHttpLib.Bot.Models;
using FacebookHttpLib.Bot.Models.Share.ToShare;
using FacebookHttpLib.Bot.Models.Standard;
using FacebookHttpLib.Models;
using FacebookHttpLib.Models.Share;
using FacebookHttpLib.Models.Share.ToShare;
using FacebookHttpLib.Models.Standard;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FacebookHttpLib.Tests
{
    public class ModelTests
    {
        internal static FacebookModel Model(string text) => new FacebookModel
        {
            Recipient = new Recipient { Id = "1001" },
            Message = new Message
            {
                Text = text,
                QuickReplies = new[] { new QuickReplies { ContentType = "text", Title = "Menu", Payload = "MENU" } },
                Attachment = new Attachment
                {
                    Type = "template",
                    Payload = new Payload
                    {
                        TemplateType = "generic",
                        Elements = new[] { new Element { Title = "Menu", Buttons = new Button[] { new PayLoadButton { Type = "postback", Title = "Order", Payload = "ORDER" } } } }
                    }
                }
            }
        };

        [Fact]
        public void DuplicatorSendsEachParagraphThenTheAttachment()
        {
            var origin = Model("a|@paragraph@|b");
            var models = new FacebookModelDuplicator(origin).Models;

            // Trace: "a|@paragraph@|b" splits into "a" and "b". Each becomes a text-only send, and
            // a third model carries the attachment with null text. The recipient and quick replies
            // are copied onto all three.
            Assert.Equal(new[] { "a", "b", null }, models.Select(m => m.Message.Text));
            Assert.Null(models[0].Message.Attachment);
            Assert.Null(models[1].Message.Attachment);
            // IsType checks the exact runtime type, so the copy must keep the PayLoadButton
            // subclass and not just a Button.
            var button = Assert.IsType<PayLoadButton>(models[2].Message.Attachment.Payload.Elements[0].Buttons[0]);
            Assert.Equal("ORDER", button.Payload);
            Assert.All(models, m => Assert.Equal("MENU", m.Message.QuickReplies.Single().Payload));
            Assert.All(models, m => Assert.Equal("1001", m.Recipient.Id));
            // The duplicator must build copies and not edit the model it was given.
            Assert.Equal("a|@paragraph@|b", origin.Message.Text);
            Assert.NotNull(origin.Message.Attachment);
        }

        [Fact]
        public void DuplicatorWithNullTextSendsTheAttachmentAlone()
        {
            // Null text gives no paragraphs, so the attachment send is the only model.
            var models = new FacebookModelDuplicator(Model(null)).Models;

            Assert.Null(Assert.Single(models).Message.Text);
            Assert.NotNull(models[0].Message.Attachment);
        }

        [Fact]
        public void ShareTemplateSerializesWithSendApiNames()
        {
            // The inner attachment sits inside share_contents. The last assert walks that whole
            // path, so the PayLoad property must come out as payload.
            var inner = new AttachmentToShare
            {
                Type = "template",
                PayLoad = new PayloadToShare
                {
                    TemplateType = "generic",
                    Elements = new[] { new ElementToShare { Title = "Menu", DefaultAction = new DefaultAction { Type = "web_url", Url = "https://example.com" } } }
                }
            };
            var attachment = new ShareAttachment
            {
                Type = "template",
                Payload = new SharePayload
                {
                    TemplateType = "generic",
                    Elements = new[] { new ShareElement { ImageUrl = "https://example.com/a.png", Buttons = new[] { new SharedButton { Type = "element_share", ShareContents = new ShareContents { Attachment = inner } } } } }
                }
            };

            // Default serializer settings apply no naming policy, so the snake_case names must
            // come from the classes themselves.
            var json = JObject.Parse(JsonConvert.SerializeObject(attachment));

            Assert.Equal("generic", (string)json.SelectToken("payload.template_type"));
            Assert.Equal("https://example.com/a.png", (string)json.SelectToken("payload.elements[0].image_url"));
            Assert.Equal("element_share", (string)json.SelectToken("payload.elements[0].buttons[0].type"));
            Assert.Equal("https://example.com", (string)json.SelectToken("payload.elements[0].buttons[0].share_contents.attachment.payload.elements[0].default_action.url"));
        }
    }
}
