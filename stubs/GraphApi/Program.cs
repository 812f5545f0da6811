// Stand-in for the Graph API host: listens on FACEBOOK_GRAPH_URL, accepts only FACEBOOK_ACCESS_TOKEN, runs until killed.
var url = Environment.GetEnvironmentVariable("FACEBOOK_GRAPH_URL") ?? "http://127.0.0.1:5005";
using var server = new GraphApi.GraphApiServer(url, Environment.GetEnvironmentVariable("FACEBOOK_ACCESS_TOKEN"));
Console.WriteLine($"Graph API stand-in listening on {url}");
await Task.Delay(Timeout.Infinite);
