/*
 * Sends analytics events over HTTP from a game: the constructor fixes the keys, the base URL and
 * the device fields, Init queues the init request, StartSession opens a session, and the Send
 * methods turn each event into a JSON object of common fields plus its own. Every request is
 * chained onto one task under a lock, so requests go out in call order on the thread pool. The
 * session id, number and start time are shared state read by every event. Events sent before Init
 * or before StartSession are dropped with a warning rather than queued, and the init answer
 * decides, when the queue reaches each batch, whether that batch is posted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Assets.Scripts.IOToolkit.Analytics.GameAnalytics
{
    /// <summary>
    /// GameAnalytics REST API v2 client: an init call, then batches of events, each request signed
    /// with a Base64 HMAC-SHA256 of its body under the secret key. Requests go out one after another
    /// in the background, so no call waits on the network; failures are logged as warnings, never
    /// thrown.
    /// </summary>
    public class GameAnalyticsClient
    {
        /// <summary>
        /// Environment variable that replaces the base URL of the constants, e.g. with a server on
        /// this machine.
        /// </summary>
        public const string BaseUrlVariable = "GAMEANALYTICS_BASE_URL";

        /// <summary>
        /// Shared by all clients; a request that runs past 10 seconds ends in an exception that
        /// Post catches and logs.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        private readonly string _gameKey;
        private readonly byte[] _secretKey;
        private readonly string _build;
        private readonly string _baseUrl;
        private readonly string _userId;
        private readonly string _platform;
        private readonly string _osVersion;

        /// <summary>
        /// Guards the session fields, _initCalled and the replacement of _queue, so events and
        /// requests keep the order of the calls that made them.
        /// </summary>
        private readonly object _gate = new object();
        /// <summary>
        /// Tail of the request chain; it starts completed, so the first request runs at once.
        /// </summary>
        private Task _queue = Task.CompletedTask;
        private bool _initCalled;
        /// <summary>
        /// Written by the init request on a pool thread and read by later queued requests; it stays
        /// false until an init answer allows events.
        /// </summary>
        private volatile bool _enabled;

        private string _sessionId;
        private int _sessionNumber;
        private DateTime _sessionStart;

        public GameAnalyticsClient(bool sandbox, string gameKey, string secretKey, string build)
        {
            // Sandbox mode swaps in both the constant game key and the constant secret, ignoring
            // the arguments.
            _gameKey = sandbox ? GameAnalyticsConstants.SandboxGameKey : gameKey;
            _secretKey = Encoding.UTF8.GetBytes(sandbox ? GameAnalyticsConstants.SandboxSecretKey : secretKey);
            _build = build;

            // The environment variable takes precedence over both the sandbox URL and the live
            // URL.
            var baseUrl = Environment.GetEnvironmentVariable(BaseUrlVariable);
            if (string.IsNullOrEmpty(baseUrl))
            {
                baseUrl = sandbox ? GameAnalyticsConstants.ApiSandboxUrl : GameAnalyticsConstants.ApiUrl;
            }

            _baseUrl = baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/";
            _userId = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            // Only three platform names are produced; anything that is neither Windows nor macOS
            // is reported as linux.
            _platform = OperatingSystem.IsWindows() ? "windows" : OperatingSystem.IsMacOS() ? "mac_osx" : "linux";
            // The platform plus major.minor.build, for example "linux 5.15.0".
            _osVersion = _platform + " " + Environment.OSVersion.Version.ToString(3);
        }

        public void Init()
        {
            // Built outside the lock, since the body holds no session fields.
            var body = JsonConvert.SerializeObject(new JObject
            {
                {"platform", _platform},
                {"os_version", _osVersion},
                {"sdk_version", GameAnalyticsConstants.SdkVersion}
            });

            lock (_gate)
            {
                // Set before the request runs, so events sent right after Init are accepted and
                // queue behind it.
                _initCalled = true;
                Enqueue(async () =>
                {
                    var answer = await Post(GameAnalyticsMethods.Init, body).ConfigureAwait(false);
                    // A refused or failed init turns events off; Post has already logged the
                    // warning.
                    if (answer == null)
                    {
                        _enabled = false;
                        return;
                    }

                    try
                    {
                        // A missing "enabled" field counts as enabled; a value that cannot convert
                        // to a boolean, or an answer that is not valid JSON, lands in the catch
                        // and disables events.
                        var enabled = JObject.Parse(answer)["enabled"];
                        _enabled = enabled == null || enabled.Value<bool>();
                    }
                    catch (Exception e)
                    {
                        _enabled = false;
                        UnityEngine.Debug.LogWarning("GameAnalytics: init answer unreadable, " + e.Message);
                    }
                });
            }
        }

        public void StartSession(int sessionNumber)
        {
            lock (_gate)
            {
                // Each call opens a new session id; the number is the caller's count, and the
                // start time feeds the length reported by EndSession.
                _sessionId = Guid.NewGuid().ToString();
                _sessionNumber = sessionNumber;
                _sessionStart = DateTime.UtcNow;
            }

            // The opening event goes in the user category; NewEvent runs after this lock is
            // released and takes the lock again.
            Send(new[] {NewEvent(GameAnalyticsCategories.User)});
        }

        public void EndSession()
        {
            JObject ev;
            lock (_gate)
            {
                // NewEvent re-enters _gate on the same thread, which Monitor allows; holding the
                // lock across both steps keeps the length and the event's session fields from one
                // session.
                ev = NewEvent(GameAnalyticsCategories.SessionEnd);
                if (ev != null)
                {
                    // Whole seconds, truncated: a session of 330.9 s reports 330.
                    ev["length"] = (int) (DateTime.UtcNow - _sessionStart).TotalSeconds;
                }
            }

            // A null event, meaning no session, makes Send drop it with a warning.
            Send(new[] {ev});
        }

        public void SendEvent(string eventId, float value)
        {
            SendEvents(new[] {new KeyValuePair<string, float>(eventId, value)});
        }

        public void SendEvents(IEnumerable<KeyValuePair<string, float>> events)
        {
            // Select is lazy; ToList builds every event now, before Send checks them, and a single
            // null drops the whole batch.
            Send(events.Select(e =>
            {
                var ev = NewEvent(GameAnalyticsCategories.Design);
                if (ev != null)
                {
                    ev["event_id"] = e.Key;
                    ev["value"] = e.Value;
                }

                return ev;
            }).ToList());
        }

        public void SendError(string message, GameAnalyticsErrorSeverity severity)
        {
            var ev = NewEvent(GameAnalyticsCategories.Error);
            if (ev != null)
            {
                // The enum member's name in lower case.
                ev["severity"] = severity.ToString().ToLowerInvariant();
                ev["message"] = message;
            }

            Send(new[] {ev});
        }

        /// <summary>
        /// The fields every event carries; null when no session is running.
        /// </summary>
        private JObject NewEvent(string category)
        {
            lock (_gate)
            {
                // Null means StartSession has not run yet; callers pass the null on and Send
                // rejects any batch that contains it.
                if (_sessionId == null)
                {
                    return null;
                }

                // client_ts is Unix seconds at the time the event is created, not when it is
                // posted.
                return new JObject
                {
                    {"category", category},
                    {"v", 2},
                    {"user_id", _userId},
                    {"client_ts", DateTimeOffset.UtcNow.ToUnixTimeSeconds()},
                    {"sdk_version", GameAnalyticsConstants.SdkVersion},
                    {"os_version", _osVersion},
                    {"manufacturer", "unknown"},
                    {"device", "unknown"},
                    {"platform", _platform},
                    {"session_id", _sessionId},
                    {"session_num", _sessionNumber},
                    {"build", _build}
                };
            }
        }

        private void Send(IList<JObject> events)
        {
            // An empty batch returns without a warning and without a request.
            if (events.Count == 0)
            {
                return;
            }

            lock (_gate)
            {
                // One null event drops the whole batch, not just that entry.
                if (!_initCalled || events.Any(e => e == null))
                {
                    UnityEngine.Debug.LogWarning("GameAnalytics: events dropped, Init and StartSession come first.");
                    return;
                }

                // Serialized now, so later changes to the objects or to the session never reach
                // the request.
                var body = JsonConvert.SerializeObject(new JArray(events));
                Enqueue(async () =>
                {
                    // A refused or failed init has been reported already; the service takes no
                    // events until an init succeeds.
                    if (_enabled)
                    {
                        // The answer is ignored here; Post has already warned on failure.
                        await Post(GameAnalyticsMethods.Events, body).ConfigureAwait(false);
                    }
                });
            }
        }

        /// <summary>
        /// Runs the request after every earlier one, so init always precedes the events.
        /// </summary>
        private void Enqueue(Func<Task> request)
        {
            // Both callers hold _gate, so reading and replacing _queue never race. ContinueWith
            // without options runs after the previous request whether it succeeded or failed,
            // TaskScheduler.Default keeps it off Unity's main-thread context, and Unwrap makes
            // _queue complete only when the async request finishes rather than when it starts.
            _queue = _queue.ContinueWith(_ => request(), TaskScheduler.Default).Unwrap();
        }

        /// <summary>
        /// Posts a signed body; the answer's text on success, null (after a warning) on failure.
        /// </summary>
        private async Task<string> Post(string method, string body)
        {
            var url = _baseUrl + "v2/" + _gameKey + "/" + method;
            try
            {
                // The signature is computed over these exact bytes, which are also the body sent,
                // so the two must stay identical.
                var bytes = Encoding.UTF8.GetBytes(body);
                string signature;
                using (var hmac = new HMACSHA256(_secretKey))
                {
                    signature = Convert.ToBase64String(hmac.ComputeHash(bytes));
                }

                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Content = new ByteArrayContent(bytes);
                    // Set without validation so the header reads exactly application/json;
                    // ByteArrayContent carries no content type of its own.
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/json");
                    // The raw Base64 HMAC is the whole header value, with no scheme prefix, so it
                    // is added without validation.
                    request.Headers.TryAddWithoutValidation(GameAnalyticsHeaders.Authorization, signature);

                    using (var response = await Http.SendAsync(request).ConfigureAwait(false))
                    {
                        // The body is read before the status check so that a refusal's warning can
                        // include the server's text.
                        var answer = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        if (!response.IsSuccessStatusCode)
                        {
                            UnityEngine.Debug.LogWarning(string.Format("GameAnalytics: {0} refused, {1} {2}: {3}",
                                method, (int) response.StatusCode, response.ReasonPhrase, answer));
                            return null;
                        }

                        return answer;
                    }
                }
            }
            catch (Exception e)
            {
                // A LogError here would come back through the error reporting as another event.
                UnityEngine.Debug.LogWarning(string.Format("GameAnalytics: {0} failed, {1}: {2}", method,
                    e.GetType().Name, e.Message));
                // Network errors, timeouts and signing failures all end here as null, giving
                // callers a single failure signal.
                return null;
            }
        }
    }
}
