using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Assets.Scripts.IOToolkit.Analytics.GameAnalytics;
using Assets.Scripts.System.Analytics;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using PlayerHost;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using Debug = UnityEngine.Debug;

namespace Assembly_CSharp.Tests.Analytics
{
    public class AnalyticsTests
    {
        /// <summary>
        /// Any configured key works for the client the refusal test builds; First throws if
        /// GameHost configures none.
        /// </summary>
        private static readonly string GameKey = GameHost.AnalyticsKeys.Keys.First();

        [Fact]
        public void SessionMissionsSaveAndAnErrorReachTheLoopbackServerSignedForBothGameKeys()
        {
            GameBoot.Start();
            var warnings = CollectWarnings();
            Assert.StartsWith("http://127.0.0.1:", Environment.GetEnvironmentVariable(GameAnalyticsClient.BaseUrlVariable));
            // The splash scene's lifecycle behaviour turns logged errors into analytics reports.
            new GameObject("Lifecycle").AddComponent<GameLifecycleBehavior>();
            Engine.RunFrames(1);
            // A fresh Guid makes the message unique, so events from other tests on the same server
            // cannot match it.
            var error = "Test failure " + Guid.NewGuid();

            GameBoot.Get<LevelController>().GenerateGraph();
            GameBoot.Get<MetricsController>().Save(false);
            // The same message is logged twice: the wait below expects two error events, while the
            // ERROR check at the end expects a single entry.
            for (var i = 0; i < 2; i++)
            {
                Debug.LogError(error);
            }

            var server = GameHost.AnalyticsServer;
            // Events re-reads server.Received on every poll, so batches that land late are still
            // seen.
            Assert.True(GameBoot.WaitFor(() => Events(server).Count(e => Text(e.Event, "message").StartsWith(error)) == 2));
            // Deferred query: it is re-evaluated against the server's events each time Contains
            // enumerates it.
            var sessions = Events(server).Where(e => Text(e.Event, "message").StartsWith(error)).Select(e => Text(e.Event, "session_id"));
            // Every event that shares a session with one of the errors belongs to this run,
            // whatever its category.
            var mine = Events(server).Where(e => sessions.Contains(Text(e.Event, "session_id"))).ToList();
            // Both sides are sorted, so every configured key, and no other, must have sent events
            // in this run.
            Assert.Equal(GameHost.AnalyticsKeys.Keys.OrderBy(k => k), mine.Select(e => e.GameKey).Distinct().OrderBy(k => k));
            // Only signed requests are accepted; each game key has its own session.
            foreach (var key in mine.GroupBy(e => e.GameKey))
            {
                // With design events dropped, each key must show exactly one user event followed
                // by one error event, in arrival order.
                Assert.Equal(new[] { "user", "error" }, key.Select(e => Text(e.Event, "category")).Where(c => c != "design"));
                // Mission ids have the form Meta:Missions:<tier>; the third segment must give the
                // tiers in this order.
                Assert.Equal(new[] { "Bronze", "Silver", "Gold" }, key.Select(e => Text(e.Event, "event_id"))
                    .Where(id => id.StartsWith("Meta:Missions:")).Select(id => id.Split(':')[2]));
                Assert.Equal("critical", Text(key.Last().Event, "severity"));
            }
            Assert.Single(StandInAnalytics.Events, e => e.Name == "ERROR" && ((string)e.Data["error"]).StartsWith(error));
            Assert.Empty(warnings);
        }

        [Fact]
        public void AWrongSecretIsRefusedAndReportedAsAWarningWithoutThrowingIntoTheGame()
        {
            GameBoot.Start();
            var warnings = CollectWarnings();
            var errors = new ConcurrentQueue<string>();
            Application.logMessageReceived += (condition, stack, type) =>
            {
                if (type == LogType.Error || type == LogType.Exception)
                {
                    errors.Enqueue(condition);
                }
            };
            var server = GameHost.AnalyticsServer;
            // Baseline, because the shared server may already hold refused requests from earlier
            // tests.
            var refused = server.Received.Count(r => r.StatusCode == 401);
            // Uses the first key with a secret that is not the configured one, so the server
            // answers 401.
            var analytics = new GameAnalytics(GameKey, "not-the-secret");

            analytics.SessionStart(1);
            analytics.ReportController("wireless controller", "PS4ControllerDefaultInterface");
            analytics.ReportError("lost");
            analytics.SessionEnd();

            // Waiting for the warning that mentions 401 also means the refused request has
            // completed.
            Assert.True(GameBoot.WaitFor(() => warnings.Any(w => w.Contains("401"))));
            Assert.Equal(refused + 1, server.Received.Count(r => r.StatusCode == 401));
            Assert.Empty(errors);
        }

        /// <summary>
        /// Queues warnings whose text starts with GameAnalytics; the concurrent queue allows log
        /// callbacks from other threads.
        /// </summary>
        private static ConcurrentQueue<string> CollectWarnings()
        {
            var warnings = new ConcurrentQueue<string>();
            Application.logMessageReceived += (condition, stack, type) =>
            {
                if (type == LogType.Warning && condition.StartsWith("GameAnalytics"))
                {
                    warnings.Enqueue(condition);
                }
            };
            return warnings;
        }

        /// <summary>
        /// Flattens each accepted events batch into (game key, event) pairs; refused requests and
        /// other methods are dropped.
        /// </summary>
        private static List<(string GameKey, JsonElement Event)> Events(GameAnalyticsServer.GameAnalyticsStandIn server)
        {
            return server.Received.Where(r => r.Accepted && r.Method == "events")
                .SelectMany(r => r.Events.Select(e => (r.GameKey, e))).ToList();
        }

        private static string Text(JsonElement e, string property)
        {
            // A missing property reads as empty text, so filters fail to match instead of
            // throwing.
            return e.TryGetProperty(property, out var value) ? value.ToString() : string.Empty;
        }
    }
}
