/*
 * Implements the same analytics interface on Unity Analytics. Only three calls send anything: a
 * level report sends spacecraft appearance counts as one custom event, session start sets the user
 * id, and errors become custom events. Every other member returns without doing anything.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Analytics.GameAnalytics;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Analytics;

namespace Assets.Scripts.System.Analytics
{
    public class UnityAnalytics : IAnalyticsService
    {
        public void ReportLevel(MetricDatabase level)
        {
            // CustomEvent takes object values, so each appearance count is boxed into the
            // dictionary; boss, formation and consumable metrics are not sent here.
            var events = level.SpacecraftMetrics.Appearances.ToDictionary(appearance => appearance.Key,
                                                                          appearance => (object) appearance.Value);
            UnityEngine.Analytics.Analytics.CustomEvent("spacecrafts_apperances", events);
        }

        public void ReportRun(MetricDatabase level, RunEndedReason reason)
        {
        }

        public void SessionStart(int nrOfSession)
        {
            // The device's unique identifier becomes the analytics user id; the session number is
            // not sent.
            UnityEngine.Analytics.Analytics.SetUserId(SystemInfo.deviceUniqueIdentifier);
        }

        public void SessionEnd()
        {
        }

        public void ReportError(string message)
        {
            // Each error becomes a custom event named ERROR whose single parameter, error, holds
            // the message.
            var key = "ERROR";
            var dic = new Dictionary<string, object>();
            dic.Add("error", message);
            UnityEngine.Analytics.Analytics.CustomEvent(key, dic);
        }

        public void ReportPerks(IEnumerable<IPerk> perks, IPerk selectedPerk)
        {
        }

        public void ReportMilestone(IMilestone l)
        {
        }

        public void ReportController(string controllerName, string interfaceUsed)
        {
        }

        public void ReportWaveQuit(Spacecraft playerSpacecraft, string waveId)
        {
        }

        public void ReportMissions(IEnumerable<IMission> missions)
        {
            return;
        }

        public void ReportMissionComplete(IMission m)
        {
            return;
        }

        public void ReportCartdridges(IEnumerable<Cartdridge> cartdridges)
        {
            return;
        }

        public void ReportCartdridgesUsage(Cartdridge cart, int count)
        {
            return;
        }
    }
}
