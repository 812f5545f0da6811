// Stand-in for the Graph API host: serves the Send API (POST /v2.6/me/messages) and user profiles
// (GET /v2.6/{id}/?fields=...) for the users in users.json, on an address of this machine.
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GraphApi
{
    public class GraphApiServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _accessToken;
        private readonly JObject _users = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")));
        private int _messageCount;

        public GraphApiServer(string url, string accessToken)
        {
            _accessToken = accessToken;
            _listener.Prefixes.Add(url.TrimEnd('/') + "/");
            _listener.Start();
            _ = Serve();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                var context = await _listener.GetContextAsync();
                var request = context.Request;
                var path = request.Url!.AbsolutePath.Trim('/').Split('/');
                (int Status, JObject Body) reply;
                try
                {
                    // Only the access_token query parameter is read. The Graph API also accepts
                    // the token in an Authorization bearer header, which this stub answers with
                    // error 190.
                    reply = request.QueryString["access_token"] != _accessToken ? Error(190, "Invalid OAuth access token.")
                        : request.HttpMethod == "POST" && path is ["v2.6", "me", "messages"] ? Send(new StreamReader(request.InputStream).ReadToEnd())
                        : request.HttpMethod == "GET" && path is ["v2.6", var id] ? Profile(id, request.QueryString["fields"] ?? "")
                        : Error(100, "Unsupported request.");
                }
                catch (JsonException e)
                {
                    reply = Error(100, e.Message);
                }
                var bytes = Encoding.UTF8.GetBytes(reply.Body.ToString(Formatting.None));
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes);
                context.Response.Close();
            }
        }

        private (int, JObject) Send(string body)
        {
            var send = JObject.Parse(body);
            var recipient = send.SelectToken("recipient.id")?.ToString();
            var message = send["message"] as JObject;
            if (recipient == null || _users[recipient] == null)
                return Error(100, "No matching user found.");
            bool Has(string name) => message?[name] is JToken token && token.Type != JTokenType.Null;
            if (Has("text") == Has("attachment"))
                return Error(100, "A message must have exactly one of text and attachment.");
            Console.WriteLine($"{recipient}: {message!.ToString(Formatting.None)}");
            return (200, new JObject { ["recipient_id"] = recipient, ["message_id"] = "mid." + Interlocked.Increment(ref _messageCount) });
        }

        private (int, JObject) Profile(string id, string fields)
        {
            if (_users[id] is not JObject user)
                return Error(100, $"Object with ID '{id}' does not exist.");
            // Only the requested fields that exist in users.json are returned, and an id field is
            // included only if it is asked for and present. The Graph API returns the object's id
            // even when it is not requested.
            var profile = new JObject();
            foreach (var field in fields.Split(',').Where(f => user[f] != null))
                profile[field] = user[field];
            return (200, profile);
        }

        private static (int, JObject) Error(int code, string message)
        {
            return (400, new JObject { ["error"] = new JObject { ["message"] = message, ["type"] = "OAuthException", ["code"] = code } });
        }
    }
}
