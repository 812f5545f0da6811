/*
 * Sends messages to the Graph messages endpoint and reads user profiles. PostRequest splits a
 * model into several with FacebookModelDuplicator, posts each in order and logs every response
 * body. The endpoint and token are fixed when the handler is built.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Evrifen.Teamcity.Loggers;
using NLog;
using NLog.Targets;
using FacebookHttpLib.Graph.Models;

namespace FacebookHttpLib
{
    public class FacebookApiHandler
    {
        protected HttpClient Client { get; }
        private static readonly IProviderLogger Logger = new TeamcityLogger(LogManager.GetCurrentClassLogger());
        private readonly string _apiUrl;
        private readonly string _graphUrl;
        private readonly string _accessToken;

        public FacebookApiHandler()
        {
            Client = new HttpClient();
            // Falls back to the default Graph host when FACEBOOK_GRAPH_URL is unset; a missing
            // token leaves an empty access_token value in both URLs.
            _graphUrl = Environment.GetEnvironmentVariable("FACEBOOK_GRAPH_URL") ?? "https://graph.facebook.com";
            _accessToken = Environment.GetEnvironmentVariable("FACEBOOK_ACCESS_TOKEN");
            _apiUrl = $"{_graphUrl}/v2.6/me/messages?access_token={_accessToken}";
        }

        public async Task<bool> PostRequest(FacebookModel model)
        {
            var posted = true;
            var duplicator = new FacebookModelDuplicator(model);
            // Every copy is posted even after one fails, because the compound &= still evaluates
            // the await. The result is true only when all posts succeed, and true for an empty
            // list.
            foreach (var duplicated in duplicator.Models)
            {
                posted &= await LocalPostRequest(duplicated);
                // Blocks for 200 ms after each post, so messages go out in list order and spaced
                // apart.
                System.Threading.Thread.Sleep(200);
            }
            return posted;
        }

        private async Task<bool> LocalPostRequest(FacebookModel model)
        {
            var bodyRequestJson = model == null ? string.Empty : JsonConvert.SerializeObject(model);
            var byteData = System.Text.Encoding.UTF8.GetBytes(bodyRequestJson);
            using (var content = new ByteArrayContent(byteData))
            {
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    using (var response = Client.PostAsync(_apiUrl, content).Result)
                    {
                        var resultContent = await response.Content.ReadAsStringAsync();
                        FacebookApiHandler.Logger.Info(resultContent);
                        // Success is judged from the body text alone: any occurrence of "error"
                        // counts as failure, whatever the status code.
                        return !resultContent.Contains("error");
                    }
                
            }
        }

        public FacebookProfileModel GetFacebookProfile(string userid)
        {
            // Link is not in the requested field list, so it stays null unless the response
            // includes it.
            var url =
                $"{_graphUrl}/v2.6/{userid}/?fields=first_name,last_name,profile_pic,locale,timezone,gender&access_token={_accessToken}";
            using (var response = Client.GetAsync(url).Result)
            {
                return JsonConvert.DeserializeObject<FacebookProfileModel>(response.Content.ReadAsStringAsync().Result);
            }
        }
    }

}
