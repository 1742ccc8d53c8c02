/*
 * Checks how ship unlocking is gated in the booted game: the kill quota that a ship's Ram sets,
 * the fixed unlock order, and a boss kill needed before the fourth ship. The first test calls the
 * stellar net and metrics controllers directly. The second unlocks every ship, loads the Nightmare
 * scene and plays the factory node with RunStart helpers, destroying enemies until the player
 * turns gold.
 */
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class ShipUnlockRulesTests
    {
        [Fact]
        public void KillQuotaRunsFromSixtyToEightyPercentByRamAndShipsUnlockInTheirOrderOnceBossesAllowIt()
        {
            Engine.RethrowExceptions = false;
            GameBoot.Start();
            var net = GameBoot.Get<StellarNetController>();
            var byRam = GameBoot.Get<SpacecraftController>().GetPlayableSpacecrafts().OrderBy(s => s.Ram).ToList();
            // With 10 enemies, the lowest-Ram ship needs 10 × 0.6 = 6 kills and the highest-Ram
            // ship needs 10 × 0.8 = 8.
            Assert.Equal(6, net.NumberOfKillsNeededToUnlock(byRam.First(), 10));
            Assert.Equal(8, net.NumberOfKillsNeededToUnlock(byRam.Last(), 10));

            // On a fresh boot the next ship to unlock is expected to be third in unlock order.
            var third = net.GetNextSpacecraftToUnlock();
            Assert.Equal(3, third.UnlockOrder);
            Assert.True(net.CanUnlockShip());
            net.UnlockSpacecraft(third.Name);
            // The assertions after this show that an empty name unlocks nothing: the next ship
            // moves only to order 4, and the metrics list holds just the third ship.
            net.UnlockSpacecraft(string.Empty);
            Assert.Equal(4, net.GetNextSpacecraftToUnlock().UnlockOrder);
            Assert.Equal(new[] { third.Name }, GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.UnlockedSpacecrafts);

            // The fourth ship waits for a boss beaten.
            Assert.False(net.CanUnlockShip());
            // One kill of the first boss in the boss kill table is enough for CanUnlockShip to
            // turn true again.
            GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.BossKillTable.Increment(net.GetBosses().First().Name);
            Assert.True(net.CanUnlockShip());
        }

        [Fact]
        public void WithEveryShipUnlockedTheFactoryBuildsTheOwnShipAndItsQuotaWinsTheGoldVariant()
        {
            var map = RunStart.OpenMap();
            var net = GameBoot.Get<StellarNetController>();
            // The loop stops when GetNextSpacecraftToUnlock returns null, so every ship ends up
            // unlocked.
            for (var next = net.GetNextSpacecraftToUnlock(); next != null; next = net.GetNextSpacecraftToUnlock())
            {
                net.UnlockSpacecraft(next.Name);
            }
            map.GoToMainMenu();
            Engine.RunFrames(1);
            GameBoot.Load("Nightmare");
            RunStart.ShowMap();
            RunStart.AddLevelParts();
            RunStart.Confirm(RunStart.Choose("Mole", 1));
            // Single also asserts that the map has exactly one ship-unlock node. With nothing left
            // to unlock, its metadata is the chosen ship, Mole.
            var node = map.LevelController.Map.Single(p => p.Item.IsShipUnlock);
            var level = RunStart.EnterLevel(map, node);
            Assert.Equal("Mole", node.Item.Metadata);

            var player = GameBoot.Get<PlayerController>();
            var state = level.InjectionBinder.GetInstance<LevelStateController>();
            // The End check ends the loop if the level finishes without gold, so the next assert
            // fails instead of the loop going on.
            while (!player.IsGold && state.CurrentState != LevelState.End)
            {
                RunStart.Destroy(level, RunStart.Enemies(level).First());
            }
            Assert.True(player.IsGold);
            player.GenerateSpacecraft();
            Assert.True(player.Spacecraft.IsGold);
            // Earning the gold variant does not add Mole to the unlocked ship list.
            Assert.DoesNotContain("Mole", GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.UnlockedSpacecrafts);
        }
    }
}
