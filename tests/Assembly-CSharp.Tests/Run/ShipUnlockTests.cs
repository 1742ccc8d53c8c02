/*
 * Plays the factory node of the next ship to unlock in a Mole run. Killing enough of that ship's
 * enemies should unlock it, show the unlocked message box, and save it to the global metrics on
 * disk, without making the player gold. The quota is counted from the level's wave configuration.
 * Kills count only when the destroyed enemy is the next ship.
 */
using System;
using System.Linq;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Storage;
using UnityEngine;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class ShipUnlockTests
    {
        [Fact]
        public void KillingTheQuotaOfTheNextShipOnItsFactoryNodeUnlocksItForGood()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            var next = GameBoot.Get<StellarNetController>().GetNextSpacecraftToUnlock().Name;
            var node = map.LevelController.Map.Single(p => p.Item.IsShipUnlock);
            var level = RunStart.EnterLevel(map, node);

            Assert.Equal(next, node.Item.Metadata);
            // The quota is every wave ship whose enemy configuration has the Classic submodel; a
            // null configuration compares as not Classic.
            var quota = LevelController.NextLevelConfiguration.WaveConfiguration.Waves
                .SelectMany(w => w.GetSpacecrafts()).Count(s => s.EnemyConfiguration?.SubModel == EnemySubModel.Classic);
            Assert.NotNull(GameObject.Find("HUD").GetComponentInChildren<SpacecraftFactoryHealthView>());

            // A ship lost to something other than the player counts for nothing.
            RunStart.Destroy(level, RunStart.Enemies(level).First(s => s.Name == next), false);
            var ships = GameBoot.Get<SpacecraftController>();
            var state = level.InjectionBinder.GetInstance<LevelStateController>();
            var kills = 0;
            while (ships.GetUnlockedSpacecrafts().All(s => s.Name != next) && state.CurrentState != LevelState.End)
            {
                var enemies = RunStart.Enemies(level);
                var target = enemies.FirstOrDefault(s => s.Name == next);
                // When no enemy of the next ship remains, any other enemy is destroyed so the
                // level can move on; only hits on the target add to kills.
                RunStart.Destroy(level, target ?? enemies.First());
                kills += target == null ? 0 : 1;
            }
            Assert.Contains(ships.GetUnlockedSpacecrafts(), s => s.Name == next);
            // Both bounds round up: a quota of 7 gives ceil(4.2) = 5 to ceil(5.6) = 6 kills.
            Assert.InRange(kills, (int)Math.Ceiling(quota * 0.6), (int)Math.Ceiling(quota * 0.8));
            Assert.Equal(MenuStringResources.SpacecraftUnlockedTitle, ((MessageBoxView)GameBoot.Get<IMessageBoxService>()).Title.text);

            // The level is played to its end before checking the save, because the check reads the
            // stored metrics.
            while (state.CurrentState != LevelState.End)
            {
                RunStart.Destroy(level, RunStart.Enemies(level).First());
            }
            // A new storage instance loads from the save, so the unlock must have been written
            // out, not only held in memory.
            Assert.Contains(next, new GlobalMetricsDatabaseStorage().Load().PlayerMetrics.UnlockedSpacecrafts);
            Assert.False(GameBoot.Get<PlayerController>().IsGold);
        }
    }
}
