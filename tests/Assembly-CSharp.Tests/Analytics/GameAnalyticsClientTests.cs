using System;
using System.Collections.Concurrent;
using System.Linq;
using Assets.Scripts.IOToolkit.Analytics.GameAnalytics;
using GameAnalyticsServer;
using UnityEngine;
using Xunit;

namespace Assembly_CSharp.Tests.Analytics
{
    public class GameAnalyticsClientTests : IDisposable
    {
        private const string GameKey = "test-game-key";
        private const string SecretKey = "test-secret-key";

        private readonly GameAnalyticsStandIn _server = new GameAnalyticsStandIn(GameKey, SecretKey);

        public GameAnalyticsClientTests()
        {
            Environment.SetEnvironmentVariable(GameAnalyticsClient.BaseUrlVariable, _server.BaseAddress);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(GameAnalyticsClient.BaseUrlVariable, null);
            _server.Dispose();
        }

        [Fact]
        public void SessionStartDesignEventAndErrorReachTheServerSignedAndInOrder()
        {
            var client = new GameAnalyticsClient(false, GameKey, SecretKey, "1.2.3");

            client.Init();
            client.StartSession(4);
            client.SendEvent("Achievements:FirstBlood", 1f);
            client.SendError("boom", GameAnalyticsErrorSeverity.Critical);

            Assert.True(_server.WaitForRequests(4, TimeSpan.FromSeconds(10)));
            var received = _server.Received;
            Assert.All(received, r => Assert.True(r.SignatureValid && r.Accepted));
            Assert.Equal(new[] {"init", "events", "events", "events"}, received.Select(r => r.Method));

            var events = _server.Events;
            Assert.Equal(new[] {"user", "design", "error"}, events.Select(e => e.GetProperty("category").GetString()));
            Assert.Equal("Achievements:FirstBlood", events[1].GetProperty("event_id").GetString());
            Assert.Equal(1.0, events[1].GetProperty("value").GetDouble());
            Assert.Equal("critical", events[2].GetProperty("severity").GetString());
            Assert.Equal("boom", events[2].GetProperty("message").GetString());
            Assert.All(events, e =>
            {
                Assert.Equal(4, e.GetProperty("session_num").GetInt32());
                Assert.Equal("1.2.3", e.GetProperty("build").GetString());
                Assert.Equal(events[0].GetProperty("session_id").GetString(), e.GetProperty("session_id").GetString());
            });
        }

        [Fact]
        public void WrongSecretIsRefusedAndReportedAsAWarning()
        {
            var warnings = new BlockingCollection<string>();
            Application.LogCallback onLog = (condition, stack, type) =>
            {
                if (type == LogType.Warning)
                {
                    warnings.Add(condition);
                }
            };
            Application.logMessageReceived += onLog;
            try
            {
                var client = new GameAnalyticsClient(false, GameKey, "wrong-secret", "1.2.3");

                client.Init();
                client.StartSession(1);
                client.SendEvent("Meta:Keyboard:none", 1f);

                Assert.True(_server.WaitForRequests(1, TimeSpan.FromSeconds(10)));
                Assert.Equal(401, _server.Received[0].StatusCode);
                Assert.True(warnings.TryTake(out var warning, TimeSpan.FromSeconds(10)));
                Assert.Contains("401", warning);
            }
            finally
            {
                Application.logMessageReceived -= onLog;
            }
        }
    }
}
