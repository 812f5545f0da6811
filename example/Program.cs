/*
 * Builds one message from the command-line arguments and sends it with
 * FacebookApiHandler.PostRequest, then prints the result. It then fetches the same user's profile
 * and prints the name and whether it is complete. args[0] is used both as the recipient id and as
 * the profile id. NLog is set up first so its output goes to the console.
 */
using System;
using FacebookHttpLib;
using FacebookHttpLib.Bot.Models;
using FacebookHttpLib.Bot.Models.Standard;
using FacebookHttpLib.Models;
using NLog;

// Usage: dotnet run --project example -- <recipientId> "<text>"
LogManager.Setup().LoadConfiguration(builder => builder.ForLogger().WriteToConsole());

var model = new FacebookModel
{
    Recipient = new Recipient { Id = args[0] },
    Message = new Message
    {
        Text = args[1],
        QuickReplies = new[] { new QuickReplies { ContentType = "text", Title = "Menu", Payload = "MENU" } },
        Attachment = new Attachment
        {
            Type = "template",
            Payload = new Payload
            {
                TemplateType = "generic",
                Elements = new[]
                {
                    new Element
                    {
                        Title = "Today's menu",
                        Buttons = new Button[]
                        {
                            new PayLoadButton { Type = "postback", Title = "Order", Payload = "ORDER" },
                            new UrlButton { Type = "web_url", Title = "See more", Url = "https://example.com/menu" }
                        }
                    }
                }
            }
        }
    }
};

var handler = new FacebookApiHandler();
Console.WriteLine(await handler.PostRequest(model));
var profile = handler.GetFacebookProfile(args[0]);
Console.WriteLine($"{profile.FirstName} {profile.LastName}, complete: {profile.IsComplete()}");
