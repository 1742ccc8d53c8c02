/*
 * Completes every current mission except silver ones, reporting each twice, then lets the player
 * die. The MissionRewards scene is expected to load in place of GameOver. Collecting gives one
 * cartridge per completed mission, in mission order, all saved in the metrics with two copies in
 * total and the gold mission's not Common. Resuming then replaces MissionRewards with GameOver.
 */
using System.Linq;
using Assets.Scripts.Scenes.MissionRewards.ViewModels;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.ViewModels;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class MissionRewardTests
    {
        [Fact]
        public void CompletedMissionsAreRewardedWithCartridgesBeforeTheGameOver()
        {
            RunStart.OpenMap();
            RunStart.Confirm(RunStart.Choose("Mole", 1));
            var missions = GameBoot.Get<MissionController>();
            // The later total of two saved copies means two non-silver missions are expected here.
            var done = missions.CurrentMissions.Where(m => m.MissionType != MissionType.Silver).ToList();
            // The missions' own rules report completion; a second report of the same mission changes nothing.
            foreach (var mission in done.Concat(done))
            {
                ((MilestoneBase)mission).IsCompleted = true;
            }
            // Equal compares sequences, so a duplicate entry from the second report would fail it.
            Assert.Equal(done, missions.GetCompletedMissions());

            var levelEnd = GameBoot.Get<LevelEndViewModel>();
            levelEnd.PlayerDied();
            Engine.RunFrames(1);
            Assert.Contains("MissionRewards", StandInScenes.LoadedScenes);
            Assert.DoesNotContain("GameOver", StandInScenes.LoadedScenes);

            // MissionRewardControllerView.Start, then Ok pressed twice.
            var rewards = GameBoot.Get<RewardViewModel>();
            rewards.CollectReward();
            Assert.Equal(done, rewards.Rewards.Select(r => r.Mission));
            var saved = GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.AvailableCartridges;
            Assert.All(rewards.Rewards, r => Assert.Contains(r.Cartdridge, saved));
            // One copy per rewarded mission, two missions, so two copies in total.
            Assert.Equal(2, saved.Sum(c => c.Count));
            // Single requires exactly one gold mission among the rewards.
            Assert.NotEqual(CartridgeRarity.Common, rewards.Rewards.Single(r => r.Mission.MissionType == MissionType.Gold).Cartdridge.Rarity);
            levelEnd.ResumeNextScene();
            Engine.RunFrames(1);

            Assert.DoesNotContain("MissionRewards", StandInScenes.LoadedScenes);
            Assert.Contains("GameOver", StandInScenes.LoadedScenes);
        }
    }
}
