// Stand-in for the game's server: answers ping, new support requests and newsletter sign-ups on 127.0.0.1, keeping what it received in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace GameServer
{
    /// <summary>
    /// Each call is a form POST to Url plus its path ("ping", "support_request/new", "newsletter/new")
    /// and needs the field api_key. The answer is JSON {"success", "error", "data"}; a refused call has
    /// an error status and the message in "error".
    /// </summary>
    public sealed class Server
    {
        private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        private readonly HttpListener listener = new HttpListener();

        public Server(int port)
        {
            Url = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Url);
        }

        public string Url { get; }
        public List<NameValueCollection> SupportRequests { get; } = new List<NameValueCollection>();
        public List<NameValueCollection> NewsletterSignUps { get; } = new List<NameValueCollection>();

        /// <summary>A loopback port that nothing listens on now.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Starts listening; the calls are answered one after another in the background.</summary>
        public void Start()
        {
            listener.Start();
            Task.Run(Serve);
        }

        public void Stop() => listener.Close();

        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                {
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = await reader.ReadToEndAsync();
                var (status, answer) = Answer(context.Request.Url.AbsolutePath, HttpUtility.ParseQueryString(body));
                byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }

        private (int status, object answer) Answer(string path, NameValueCollection fields)
        {
            if (string.IsNullOrEmpty(fields["api_key"]))
                return Refuse(401, "The api key is missing.");
            switch (path)
            {
                case "/ping":
                    return (200, new { success = true });
                case "/support_request/new":
                    return Keep(SupportRequests, fields);
                case "/newsletter/new":
                    return Keep(NewsletterSignUps, fields);
                default:
                    return Refuse(404, $"Unknown call '{path}'.");
            }
        }

        /// <summary>Stores a call with a well-formed email; its id is its number in the list.</summary>
        private static (int, object) Keep(List<NameValueCollection> list, NameValueCollection fields)
        {
            string email = fields["email"];
            if (string.IsNullOrWhiteSpace(email))
                return Refuse(400, "The email is empty.");
            if (!EmailPattern.IsMatch(email))
                return Refuse(400, $"The email '{email}' is not valid.");
            list.Add(fields);
            return (200, new { success = true, data = new { id = list.Count } });
        }

        private static (int, object) Refuse(int status, string error) => (status, new { success = false, error });
    }

    internal static class Program
    {
        /// <summary>dotnet run --project stubs/GameServer -- PORT: serves until Enter is pressed or input ends.</summary>
        private static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]));
            server.Start();
            Console.WriteLine($"Game server stand-in listening on {server.Url}");
            Console.ReadLine();
            server.Stop();
        }
    }
}
