/*
 * Covers two reward rules. First, 300 rarity rolls each for gold and bronze missions are compared:
 * gold never rolls Common and more than 240 of 300 (80%) are Rare or better, while bronze rolls
 * Common more often than Rare or better, and neither rolls None. Second, ending a run with no
 * completed missions loads RunCompleted directly, without MissionRewards, and resuming then
 * throws.
 */
using System;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.ViewModels;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class MissionRewardRulesTests
    {
        [Fact]
        public void GoldMissionsNeverRollCommonWhileBronzeOnesMostlyDo()
        {
            Engine.RethrowExceptions = false;
            GameBoot.Start();
            var missions = GameBoot.Get<MissionController>();
            var gold = Enumerable.Range(0, 300).Select(_ => missions.GetRarityForMission(MissionType.Gold)).ToList();
            var bronze = Enumerable.Range(0, 300).Select(_ => missions.GetRarityForMission(MissionType.Bronze)).ToList();

            Assert.DoesNotContain(CartridgeRarity.Common, gold);
            Assert.DoesNotContain(CartridgeRarity.None, gold.Concat(bronze));
            // The >= compares enum order, so Rare and every rarity declared after it count.
            Assert.True(gold.Count(r => r >= CartridgeRarity.Rare) > 240);
            Assert.True(bronze.Count(r => r == CartridgeRarity.Common) > bronze.Count(r => r >= CartridgeRarity.Rare));
        }

        [Fact]
        public void WithoutCompletedMissionsTheEndScreenComesAtOnceAndResumingRewardsWithoutOneFails()
        {
            RunStart.OpenMap();
            var levelEnd = GameBoot.Get<LevelEndViewModel>();
            levelEnd.RunCompleted();
            Engine.RunFrames(1);
            Assert.Contains("RunCompleted", StandInScenes.LoadedScenes);
            Assert.DoesNotContain("MissionRewards", StandInScenes.LoadedScenes);

            // Despite the exception, the next assertions expect MainMenu to be the active scene
            // one frame later.
            Assert.Throws<InvalidOperationException>(() => levelEnd.ResumeNextScene());
            Engine.RunFrames(1);
            Assert.Equal("MainMenu", StandInScenes.ActiveScene);
        }
    }
}
