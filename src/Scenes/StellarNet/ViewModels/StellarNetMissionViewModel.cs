/*
 * Builds mission statistics from the mission collection and the mission counters in the metrics.
 * InitializeMissions keeps only missions with an entry in the action counter and sorts them by
 * mission type, then by localized name. It also sets the totals, and it must run before Missions
 * or the counts are read.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;

namespace Assets.Scripts.Scenes.StellarNet.ViewModels
{
    public class StellarNetMissionViewModel
    {
        [Inject]
        public MissionController MissionController { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        public ICollection<MissionInfo> Missions { get; private set; }
        public int CompletedMissions { get; set; }
        public int TotalMissions { get; set; }
        public int TotalCompleteMissions { get; set; }

        public void InitializeMissions()
        {
            var missionCounters = MetricsController.Metrics.MissionMetrics.MissionsCounters.DetailCounter;
            
            Missions = MissionController.MissionCollection
                    .Where(m => missionCounters.Action.ContainsKey(m.Id))
                    .Select(m => new MissionInfo
                    {
                        Mission = m,
                        Appearances = missionCounters.Appearances.Get(m.Id),
                        Completes = missionCounters.Action.Get(m.Id),
                    })
                    .OrderBy(m => m.Mission.MissionType)
                    .ThenBy(m=>ResourceHelper.GetName(m.Mission)).ToList();
            // TotalMissions counts the whole collection, including missions left out of the list
            // above.
            TotalMissions = MissionController.MissionCollection.Count;
            // This counts distinct mission ids in the action counter, so a mission completed many
            // times adds one here. TotalCompleteMissions takes the counter's Total instead.
            CompletedMissions = missionCounters.Action.Keys.Count;
            TotalCompleteMissions = missionCounters.Action.Total;
        }
    }
}
