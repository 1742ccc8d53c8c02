/*
 * Tests missions and achievements by making the Log calls that a played level would make. Results
 * are then read from the mission and achievement controllers, the message box, the host's
 * analytics events, and a restart from the save. Play reports one level as start, spawn, then end
 * with its completed flag set. Ship builds a Mole ship with a given number of original weapons.
 * WaitForEvent polls the analytics server for an event_id. Each test calls GameBoot.Start first,
 * because the state is held globally by GameBoot and Log.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Milestones.Achievements;
using Assets.Scripts.System.Slam.Milestones.Missions.Bronze;
using Assets.Scripts.System.Slam.Milestones.Missions.Gold;
using Assets.Scripts.System.Slam.Model;
using PlayerHost;
using Xunit;

namespace Assembly_CSharp.Tests.Slam
{
    public class MilestoneTests
    {
        [Fact]
        public void ClearedLevelsCompleteTheRunsMissionAndTheAchievementsWhichAreShownSentAndSaved()
        {
            GameBoot.Start();
            var levels = GameBoot.Get<LevelController>();
            var missions = GameBoot.Get<MissionController>();
            var achievements = GameBoot.Get<AchievementController>();
            // The player leaves each new map from its menu until the run offers the Bronze mission of four clears.
            levels.GenerateGraph();
            // Each pass quits the run from graph selection and generates a new graph, so the
            // missions are rolled again. The run < 500 assert turns an endless loop into a
            // failure.
            for (var run = 1; !(missions.CurrentMissions[0] is Cleared4LevelsWithoutVisitingAMerchantMission); run++)
            {
                Assert.True(run < 500);
                levels.RunEnded(RunEndedReason.QuitGraphSelection);
                levels.GenerateGraph();
            }
            var mission = missions.CurrentMissions[0];

            // A level left unfinished is a visit, not a clear.
            Play(new LevelDetails { LevelType = LevelType.Regular }, false);
            for (var i = 1; i <= 3; i++)
            {
                Play(new LevelDetails { LevelType = LevelType.Regular }, true);
            }
            Assert.Equal(3f, mission.Progress);
            Assert.Empty(missions.GetCompletedMissions());
            // The boss level is the fourth clear, which completes the mission.
            Play(new LevelDetails { LevelType = LevelType.Boss }, true);
            Assert.Equal(new[] { mission }, missions.GetCompletedMissions());
            // Counting on from 5 to 10 brings the cleared levels to ten, the goal of
            // Cleared10LevelsAchievement.
            for (var i = 5; i <= 10; i++)
            {
                Play(new LevelDetails { LevelType = LevelType.Regular }, true);
            }

            var box = (MessageBoxView)GameBoot.Get<IMessageBoxService>();
            // The ids are compared in order, so they must appear in exactly this sequence.
            Assert.Equal(new[] { "NoHealthLostIn3LevelsAchievement", "VisitLostLord1TimeAchievement", "VisitRegular10TimeAchievement", "Cleared10LevelsAchievement" }, achievements.CompletedAchievementIds);
            Assert.Equal(MenuStringResources.AchievementUnlocked, box.Title.text);
            // The box shows Cleared10LevelsAchievement, which is the last of the four ids.
            Assert.Contains(AchievmentsResources.Cleared10LevelsAchievement_Name, box.Message.text);
            // Achievement analytics events use the "Achievements:" prefix followed by the
            // achievement id.
            Assert.True(WaitForEvent("Achievements:Cleared10LevelsAchievement"));
            levels.RunEnded(RunEndedReason.Died);
            // The mission's Complete event is only awaited after the run ends with a death.
            Assert.True(WaitForEvent("Meta:Missions:Bronze:Cleared4LevelsWithoutVisitingAMerchantMission:Complete"));

            // Saved as on quitting; the next start reads them from the save and tracks them no more.
            GameBoot.Get<MetricsController>().Save();
            // Restarting from SaveFolder makes the new controllers read the saved metrics.
            GameBoot.Start(GameBoot.SaveFolder);
            var restarted = GameBoot.Get<AchievementController>();
            Assert.Equal(achievements.CompletedAchievementIds, restarted.CompletedAchievementIds);
            Assert.True(restarted.Achievements.Single(a => a.Id == "Cleared10LevelsAchievement").IsCompleted);
            // A higher tier of the same counter stays incomplete after the reload.
            Assert.False(restarted.Achievements.Single(a => a.Id == "Cleared50LevelsAchievement").IsCompleted);
        }

        [Fact]
        public void MissionCompletesWhenItsMetricReachesTheGoalUnlessCanCompleteMissionRefuses()
        {
            GameBoot.Start();
            var run = GameBoot.Get<MetricsController>();
            var overlord = GameBoot.Get<KillTheOverlordMission>();
            var oneWeapon = GameBoot.Get<KillTheOverlordWithOnlyOneWeaponEquippedMission>();
            // Both missions are attached to the run metrics by hand instead of being offered by
            // the mission controller.
            overlord.SetMetrics(run.RunMetrics);
            oneWeapon.SetMetrics(run.RunMetrics);

            // An ordinary boss level does not count toward killing the Overlord; only the
            // FinalBoss level completes it.
            Play(new LevelDetails { LevelType = LevelType.Boss }, true, Ship(2));
            Assert.False(overlord.IsCompleted);
            Play(new LevelDetails { LevelType = LevelType.FinalBoss }, true, Ship(2));
            Assert.True(overlord.IsCompleted);
            // Progress reaches 1, but the mission stays incomplete because the ship carries two
            // weapons.
            Assert.Equal(1f, oneWeapon.Progress);
            Assert.False(oneWeapon.IsCompleted);

            // Judged again at the next change of the metric, with the loadout the player has then.
            Play(new LevelDetails { LevelType = LevelType.FinalBoss }, true, Ship(1));
            // The same metric changes again with a one-weapon ship, and the mission now completes.
            Assert.True(oneWeapon.IsCompleted);
        }

        [Fact]
        public void RewardRarityFollowsTheMissionsTierAndGoldNeverGivesCommon()
        {
            GameBoot.Start();
            var missions = GameBoot.Get<MissionController>();
            // 2000 rarity rolls are made per tier, so the counts below can be tested against wide
            // bands.
            var rolls = new[] { MissionType.Bronze, MissionType.Gold }.ToDictionary(t => t,
                t => Enumerable.Range(0, 2000).Select(_ => missions.GetRarityForMission(t)).ToList());

            // For Bronze, Common must be the most frequent rarity.
            Assert.Equal(CartridgeRarity.Common, rolls[MissionType.Bronze].GroupBy(r => r).OrderByDescending(g => g.Count()).First().Key);
            Assert.DoesNotContain(CartridgeRarity.Common, rolls[MissionType.Gold]);
            // Gold needs 350 to 650 Legendary results out of 2000, while Bronze may have at most
            // 100.
            Assert.InRange(rolls[MissionType.Gold].Count(r => r == CartridgeRarity.Legendary), 350, 650);
            Assert.InRange(rolls[MissionType.Bronze].Count(r => r == CartridgeRarity.Legendary), 0, 100);
        }

        [Fact]
        public void AchievementWithDependenciesIsTrackedOnlyOnceAllOfThemAreCompleted()
        {
            GameBoot.Start();
            var achievements = GameBoot.Get<AchievementController>();
            var kills = GameBoot.Get<Killed10EnemiesAchievement>();
            // The controller's own reload (Save detaches, Load registers) after the chain is declared.
            achievements.Save();
            kills.Dependencies.Add("ConsumableUsed10TimesAchievement");
            kills.Dependencies.Add("Died10TimeAchievement");
            achievements.Load();

            var enemy = new Spacecraft { Name = "TickMinion", Type = SpacecraftType.Enemy };
            for (var i = 0; i < 12; i++)
            {
                // These 12 kills come while a dependency is still open, so the achievement stays
                // untracked and its progress stays 0.
                Log.Instance.SpacecraftDestroyed(enemy);
            }
            for (var i = 0; i < 10; i++)
            {
                Log.Instance.ConsumableUsed(GameBoot.Get<Assets.Scripts.System.Features.Consumables.Objects.NitroConsumable>());
            }
            Assert.Contains("ConsumableUsed10TimesAchievement", achievements.CompletedAchievementIds);
            Assert.False(kills.IsCompleted);
            Assert.Equal(0f, kills.Progress);

            for (var i = 0; i < 10; i++)
            {
                Log.Instance.PlayerDied(enemy, 0);
            }
            // Once both dependencies are complete, one more kill completes the achievement, so the
            // kill metric kept counting while it was untracked.
            Log.Instance.SpacecraftDestroyed(enemy);
            Assert.True(kills.IsCompleted);
            // The kill achievement completes last, after both of its dependencies.
            Assert.Equal("Killed10EnemiesAchievement", achievements.CompletedAchievementIds.Last());
        }

        [Fact]
        public void EveryNamedAchievementIsCollectedAndOneOfEachKindCompletesFromItsMetric()
        {
            GameBoot.Start();
            var achievements = GameBoot.Get<AchievementController>();
            // Achievement ids must match the resource properties ending in "_Name", with that
            // suffix removed.
            var named = typeof(AchievmentsResources).GetProperties().Select(p => p.Name)
                .Where(n => n.EndsWith("_Name")).Select(n => n.Substring(0, n.Length - "_Name".Length));
            Assert.Equal(named.OrderBy(n => n), achievements.Achievements.Select(a => a.Id).OrderBy(n => n));

            var levels = GameBoot.Get<LevelController>();
            var consumables = GameBoot.Get<ConsumableController>();
            var perks = GameBoot.Get<PerkController>();
            var nitro = GameBoot.Get<Assets.Scripts.System.Features.Consumables.Objects.NitroConsumable>();
            var player = Ship(1);
            // The ship the selection screen gave the run, which the merchant missions judge.
            GameBoot.Get<PlayerController>().Spacecraft = player;
            Log.Instance.PlayerSpawn(player);
            // Kills: enemies, every boss once and HoberMallow four times more.
            for (var i = 0; i < 10; i++)
            {
                Log.Instance.SpacecraftDestroyed(new Spacecraft { Name = "TickMinion", Type = SpacecraftType.Enemy });
            }
            // Every boss is killed once, and HoberMallow four more times, so HoberMallow has five
            // kills.
            var bosses = GameBoot.Get<StellarNetController>().GetBosses().Select(b => b.Name).Concat(Enumerable.Repeat("HoberMallow", 4));
            foreach (var boss in bosses)
            {
                Log.Instance.SpacecraftDestroyed(new Spacecraft { Name = boss, Type = SpacecraftType.Boss });
            }
            // A run on the map that every beaten boss type makes long, each node cleared without a hit.
            levels.GenerateGraph();
            // The graph is expected to have at least 20 nodes after all those boss kills.
            Assert.True(levels.Map.NrOfPoints >= 20);
            foreach (var node in levels.Map)
            {
                // Every node is cleared with the same undamaged one-weapon ship.
                Play(node.Item, true, player);
            }
            // There are 11 unlocks, more than the 10 that ConsumableWithActiveCountOf10Achievement
            // needs.
            for (var i = 0; i < 11; i++)
            {
                consumables.Unlock(nitro);
            }
            for (var i = 0; i < 10; i++)
            {
                Log.Instance.ConsumableUsed(nitro);
                // Each pass uses the nitro once and activates the drone perk once, ten times in
                // all.
                perks.ActivatePerk(typeof(Assets.Scripts.System.Features.Perks.Objects.HealingDronePerk));
            }
            var offered = perks.Perks.Take(5).ToList();
            foreach (var perk in offered)
            {
                // Each of the five offered perks is selected once.
                Log.Instance.PerkSelected(offered, perk);
            }
            GameBoot.Get<StellarNetController>().UnlockSpacecraft("Corvette");
            levels.RunEnded(RunEndedReason.Completed);
            // Played time is set directly in the metrics. The Play call after it makes the metric
            // change that lets the PlayedFor1Hour achievement be judged.
            GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.SpacecraftRelatedMetrics["Mole"].PlayedTime = TimeSpan.FromHours(1);
            Play(new LevelDetails { LevelType = LevelType.Regular }, true, player);
            for (var i = 0; i < 10; i++)
            {
                Log.Instance.PlayerDied(player, 0);
            }

            var completed = achievements.CompletedAchievementIds;
            // Assert.Subset checks that every listed id is in the completed set.
            Assert.Subset(new HashSet<string>(completed), new HashSet<string>
            {
                "Killed10EnemiesAchievement", "Killed10BossesAchievement", "GoldHoberMallowBossDefeatedAchievement",
                "BronzeTheHiveBossDefeatedAchievement", "Died10TimeAchievement", "Cleared10LevelsAchievement",
                "ClearedAllLevels1TimeAchievement", "Cleared20LevelsInAtLeast20LongAGraph", "ConsumableUsed10TimesAchievement",
                "ConsumableWithActiveCountOf10Achievement", "PlayerHas10DronesAchievement", "PerksUnlocked5Achievement",
                "VisitMerchant1TimeAchievement", "CorvetteSpacecraftUnlockAchievement", "PlayedFor1HourAchievement",
                "NoHealthLostIn3LevelsAchievement"
            });
            // None of the next tiers of these achievements may be completed.
            Assert.Empty(completed.Intersect(new[]
            {
                "Killed100EnemiesAchievement", "Killed20BossesAchievement", "SilverTheHiveBossDefeatedAchievement",
                "Died50TimeAchievement", "Cleared100LevelsAchievement", "ClearedAllLevels2TimesAchievement",
                "ConsumableUsed50TimesAchievement", "PerksUnlocked10Achievement", "VisitMerchant10TimeAchievement",
                "DoveSpacecraftUnlockAchievement", "PlayedFor5HoursAchievement"
            }));
        }

        /// <summary>
        /// The level state machine's reports of one level.
        /// </summary>
        private static void Play(LevelDetails level, bool cleared, Spacecraft player = null)
        {
            // The order is start, spawn, set Completed, then end; the level end is reported with
            // the final flag.
            Log.Instance.LevelStart(level);
            Log.Instance.PlayerSpawn(player ?? Ship(1));
            level.Completed = cleared;
            Log.Instance.LevelEnd(level);
        }

        private static Spacecraft Ship(int weapons)
        {
            // Health 10 and Type Arnold are kept the same on every ship built here; only the
            // weapon count changes.
            var ship = new Spacecraft { Name = "Mole", Type = SpacecraftType.Arnold, Health = 10 };
            for (var i = 0; i < weapons; i++)
            {
                // Each weapon gets its own name and slot and is marked as original.
                ship.Arsenal.Add(new WeaponSlot { Weapon = new Weapon { Name = "Blaster " + i }, Slot = new Slot(), IsOriginal = true });
            }
            return ship;
        }

        private static bool WaitForEvent(string id)
        {
            // The result of WaitFor is returned; callers assert it is true.
            return GameBoot.WaitFor(() => GameHost.AnalyticsServer.Events.Any(e => e.TryGetProperty("event_id", out var p) && p.GetString() == id));
        }
    }
}
