// Stands in for the GameAnalytics REST API v2 server (the collector behind api.gameanalytics.com):
// a loopback HttpListener that checks each request's HMAC-SHA256 signature against the secret key
// it is given for the game key, answers "init" and "events", and keeps what it received. It
// listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace GameAnalyticsServer
{
    public sealed class GameAnalyticsStandIn : IDisposable
    {
        private readonly Dictionary<string, byte[]> _secrets;
        private readonly HttpListener _listener;
        private readonly Task _loop;
        private readonly List<ReceivedRequest> _received = new List<ReceivedRequest>();

        /// <summary>Serves several games at once: each game key with its own secret key.</summary>
        public GameAnalyticsStandIn(IDictionary<string, string> secretKeysByGameKey)
        {
            _secrets = secretKeysByGameKey.ToDictionary(k => k.Key, k => Encoding.UTF8.GetBytes(k.Value));
            _listener = Listen(out var port);
            BaseAddress = "http://127.0.0.1:" + port + "/";
            _loop = Task.Run(Serve);
        }

        /// <summary>The base address to give the client, e.g. "http://127.0.0.1:40123/".</summary>
        public string BaseAddress { get; private set; }

        /// <summary>Every request received so far, accepted or refused, in arrival order.</summary>
        public IReadOnlyList<ReceivedRequest> Received
        {
            get
            {
                lock (_received)
                {
                    return _received.ToList();
                }
            }
        }

        /// <summary>The events of every accepted "events" request, in arrival order.</summary>
        public IReadOnlyList<JsonElement> Events
        {
            get { return Received.Where(r => r.Accepted && r.Method == "events").SelectMany(r => r.Events).ToList(); }
        }

        public void Dispose()
        {
            _listener.Close();
            try
            {
                _loop.Wait(TimeSpan.FromSeconds(5));
            }
            catch (AggregateException)
            {
            }
        }

        private static HttpListener Listen(out int port)
        {
            // HttpListener cannot pick a port itself: take a free one from the system, then bind it.
            for (var attempt = 0; ; attempt++)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();

                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                try
                {
                    listener.Start();
                    return listener;
                }
                catch (HttpListenerException) when (attempt < 10)
                {
                    listener.Close();
                }
            }
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception e) when (e is HttpListenerException || e is IOException || e is ObjectDisposedException)
                {
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            byte[] body;
            using (var memory = new MemoryStream())
            {
                // The body is taken as plain JSON. A gzip-compressed body, with `Content-Encoding:
                // gzip` as the GameAnalytics collector accepts, is neither decompressed here nor
                // parsed, so it ends in a 400 answer.
                context.Request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }

            var segments = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            var method = segments.Length == 3 && segments[0] == "v2" ? segments[2] : null;
            var gameKey = segments.Length == 3 ? segments[1] : null;
            var authorization = context.Request.Headers["Authorization"];
            var signed = gameKey != null && _secrets.TryGetValue(gameKey, out var secret) &&
                         SignatureMatches(body, secret, authorization);
            var events = new List<JsonElement>();

            int status;
            string answer;
            if (context.Request.HttpMethod != "POST" || method == null || (method != "init" && method != "events"))
            {
                status = 404;
                answer = "{\"error\":\"not found\"}";
            }
            else if (!signed)
            {
                status = 401;
                answer = "{\"error\":\"unauthorized\"}";
            }
            else if (!TryRead(body, method, events))
            {
                status = 400;
                answer = "{\"error\":\"bad request\"}";
            }
            else if (method == "init")
            {
                status = 200;
                // The init answer is fixed: `enabled` is always true, `flags` is always empty and
                // the request's contents change nothing. The GameAnalytics collector can instead
                // answer `enabled` false for a game it has disabled.
                answer = "{\"enabled\":true,\"server_ts\":" + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ",\"flags\":[]}";
            }
            else
            {
                status = 200;
                answer = "{}";
            }

            lock (_received)
            {
                _received.Add(new ReceivedRequest(method ?? context.Request.Url.AbsolutePath, gameKey,
                    Encoding.UTF8.GetString(body), authorization, signed, status, events));
            }

            var bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static bool SignatureMatches(byte[] body, byte[] secret, string authorization)
        {
            if (string.IsNullOrEmpty(authorization))
            {
                return false;
            }

            using (var hmac = new HMACSHA256(secret))
            {
                var expected = Encoding.ASCII.GetBytes(Convert.ToBase64String(hmac.ComputeHash(body)));
                return CryptographicOperations.FixedTimeEquals(expected, Encoding.ASCII.GetBytes(authorization));
            }
        }

        // init takes one JSON object; events takes a JSON array of objects, each with a category.
        private static bool TryRead(byte[] body, string method, List<JsonElement> events)
        {
            try
            {
                using (var document = JsonDocument.Parse(body))
                {
                    var root = document.RootElement;
                    if (method == "init")
                    {
                        return root.ValueKind == JsonValueKind.Object;
                    }

                    if (root.ValueKind != JsonValueKind.Array)
                    {
                        return false;
                    }

                    foreach (var e in root.EnumerateArray())
                    {
                        // An event only has to be an object with a `category` property; its other
                        // fields are not checked. The GameAnalytics collector also validates each
                        // event's required fields and their values.
                        if (e.ValueKind != JsonValueKind.Object || !e.TryGetProperty("category", out _))
                        {
                            events.Clear();
                            return false;
                        }

                        events.Add(e.Clone());
                    }

                    return true;
                }
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }

    /// <summary>One request as the stand-in saw it.</summary>
    public sealed class ReceivedRequest
    {
        public ReceivedRequest(string method, string gameKey, string body, string authorization, bool signatureValid, int statusCode,
            IReadOnlyList<JsonElement> events)
        {
            Method = method;
            GameKey = gameKey;
            Body = body;
            Authorization = authorization;
            SignatureValid = signatureValid;
            StatusCode = statusCode;
            Events = events;
        }

        /// <summary>"init" or "events" (the request path when it was neither).</summary>
        public string Method { get; private set; }

        public string GameKey { get; private set; }

        public string Body { get; private set; }

        public string Authorization { get; private set; }

        public bool SignatureValid { get; private set; }

        public int StatusCode { get; private set; }

        public bool Accepted
        {
            get { return StatusCode == 200; }
        }

        public IReadOnlyList<JsonElement> Events { get; private set; }
    }
}
