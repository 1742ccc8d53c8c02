/*
 * Tests the perks offered through a run. A cleared regular level offers three distinct perks, and
 * the one picked becomes the only active perk, counted once in the metrics. A gold ship leaving a
 * ship-unlock level is offered the four factory boosts, and picking Ram twice stacks it to a count
 * of 2. The level perk pool follows run depth, pick limits and dependencies, and a run's end
 * clears the picks. RunStart.Leave runs after each test through Dispose, and ClearLevel destroys
 * the enemies of each wave until the level ends.
 */
using System;
using System.Linq;
using Assembly_CSharp.Tests.InLevel;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Features.Perks.Objects;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Perks
{
    public class PerkTests : IDisposable
    {
        public void Dispose()
        {
            RunStart.Leave();
        }

        [Fact]
        public void AClearedLevelOffersThreeRunPerksAndThePickedOneJoinsTheRunBackOnTheMap()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            // Enters the first regular level on the map.
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));

            // Clearing the level loads the LevelEnd scene, where the offer is made.
            ClearLevel();
            Assert.Contains("LevelEnd", StandInScenes.LoadedScenes);
            var choice = GameBoot.Get<PerkSelectionViewModel>();
            var offer = choice.GetPerksForSelection().ToList();
            // Three perks, all different, and none of them has blocking dependencies.
            Assert.Equal(3, offer.Distinct().Count());
            Assert.All(offer, p => Assert.Null(p.AvailabilityConfiguration.BlockingDependencies));
            // The middle perk is picked, so the test shows the chosen one becomes active, not
            // simply the first offered.
            var picked = offer[1];
            choice.PerkSelected(picked);
            Engine.RunFrames(2);

            Assert.Equal("Nightmare", StandInScenes.ActiveScene);
            var perks = GameBoot.Get<PerkController>();
            // The picked perk is the only active perk, with a count of 1.
            Assert.Equal(new[] { picked }, perks.ActivePerks);
            Assert.Equal(1, picked.ActiveCount);
            var counter = GameBoot.Get<MetricsController>().Metrics.FeatureMetrics.PerksCounter;
            // Every offered perk is marked as seen, but only the picked one has an action, and the
            // total is 1.
            Assert.All(offer, p => Assert.True(counter.HasBeenSeen(p)));
            Assert.Equal(1, counter.GetActions(picked));
            Assert.Equal(1, counter.Action.Total);
        }

        [Fact]
        public void AGoldShipLeavingAShipUnlockLevelIsOfferedTheFourFactoryBoostsAndTheSameBoostPickedAgainStacks()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            var unlock = map.LevelController.Map.First(p => p.Item.IsShipUnlock);
            var perks = GameBoot.Get<PerkController>();
            // The merchant ram increment is recorded before any pick so the stacked boost can be
            // compared against it.
            var ram = GameBoot.Get<PerkContainer>().GetMerchantRamIncrement;

            for (var time = 1; time <= 2; time++)
            {
                RunStart.EnterLevel(map, unlock);
                // What the factory component does when the player's own ship is the one to unlock.
                GameBoot.Get<PlayerController>().SetGoldSpacecraft();
                // The level is ended directly, without clearing its enemies.
                GameBoot.Get<LevelEndViewModel>().LevelEnded();
                Engine.RunFrames(2);
                var choice = GameBoot.Get<PerkSelectionViewModel>();
                var offer = choice.GetPerksForSelection().ToList();
                Assert.Equal(new[] { typeof(FactoryBoostHealthPerk), typeof(FactoryBoostSpeedPerk), typeof(FactoryBoostDamagePerk), typeof(FactoryBoostRamPerk) },
                    offer.Select(p => p.GetType()));
                // Index 3 is the ram boost in the order asserted above.
                choice.PerkSelected(offer[3]);
                Engine.RunFrames(2);
                // The map view model is fetched again for the next EnterLevel.
                map = GameBoot.Get<LevelManagerViewModel>();
            }

            Assert.Single(perks.ActivePerks);
            // The same perk picked twice stays one entry in the active perks, with a count of 2.
            Assert.Equal(2, perks.GetPerk<FactoryBoostRamPerk>().ActiveCount);
            Assert.True(GameBoot.Get<PerkContainer>().GetMerchantRamIncrement > ram);
        }

        [Fact]
        public void LevelPerksFollowTheRunDepthAndPickLimitAndTheNewPerksComeOnceTheirDependencyIsActive()
        {
            GameBoot.Start();
            var levels = GameBoot.Get<LevelController>();
            levels.GenerateGraph();
            var perks = GameBoot.Get<PerkController>();
            // The depth just before the map's end level.
            var last = levels.GraphGenerator.MlEnd.Level - 1;

            // At depth 0 every level perk belongs to level 0.
            Assert.All(perks.GetLevelPerks(0, 1000), p => Assert.Equal(0, p.AvailabilityConfiguration.Level));
            var offer = perks.GetLevelPerks(last, 1000).ToList();
            // The offer holds no duplicates. The follow-ups of the cannon combo and damage perks
            // are absent until their base perks are active.
            Assert.Equal(offer.Count, offer.Distinct().Count());
            Assert.Contains(offer, p => p is SpacecraftUpDamage20DownSpeed15Perk);
            Assert.Contains(offer, p => p is SpacecraftUpDamage20Health15Speed30FireRate20Perk);
            Assert.Contains(offer, p => p is IncreaseNumberOfConsumablesAvailablePerk);
            Assert.DoesNotContain(offer, p => p is LoadoutCannonComboUpFireRate25Damage25Perk);
            Assert.DoesNotContain(offer, p => p is SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk);

            // Activating the base perks unlocks their follow-ups. The consumables perk is
            // activated twice, which reaches its limit.
            perks.ActivatePerk(typeof(LoadoutCannonComboUpFireRate15Damage15Perk));
            perks.ActivatePerk(typeof(SpacecraftUpDamage40DownHealth075Speed15Perk));
            perks.ActivatePerk(typeof(IncreaseNumberOfConsumablesAvailablePerk));
            perks.ActivatePerk(typeof(IncreaseNumberOfConsumablesAvailablePerk));
            offer = perks.GetLevelPerks(last, 1000).ToList();
            Assert.Equal(offer.Count, offer.Distinct().Count());
            Assert.Contains(offer, p => p is LoadoutCannonComboUpFireRate25Damage25Perk);
            Assert.Contains(offer, p => p is SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk);
            // Picked up to its limit of two, each granting one more consumable.
            Assert.DoesNotContain(offer, p => p is IncreaseNumberOfConsumablesAvailablePerk);
            // Two picks give two unlocked consumables.
            Assert.Equal(2, GameBoot.Get<ConsumableController>().UnlockedConsumables.Count);

            // A run's end clears the picks and locks the follow-ups again.
            levels.RunEnded(RunEndedReason.QuitGraphSelection);
            // After the run ends, no perk is active and the consumables perk's count is back to 0.
            Assert.Empty(perks.ActivePerks);
            Assert.Equal(0, perks.GetPerk<IncreaseNumberOfConsumablesAvailablePerk>().ActiveCount);
            offer = perks.GetLevelPerks(last, 1000).ToList();
            Assert.DoesNotContain(offer, p => p is LoadoutCannonComboUpFireRate25Damage25Perk);
            Assert.Contains(offer, p => p is IncreaseNumberOfConsumablesAvailablePerk);
        }

        /// <summary>
        /// Plays the physics' part: every enemy on screen takes a lethal hit until the level ends, then the
        /// half second after which its end component moves on.
        /// </summary>
        private static void ClearLevel()
        {
            // The level's context is needed to destroy enemies the way a hit would.
            var level = GameObject.Find("Levels").GetComponent<LevelsContext>();
            var states = RunStart.Get<LevelStateController>();
            var waves = RunStart.Get<WaveController>();
            // Each pass destroys every enemy of the current wave and stops once the level state is
            // End, failing if that does not happen within 20000.
            Assert.True(Engine.RunUntil(() =>
            {
                foreach (var enemy in waves.GetCurrentSpacecrafts().ToList())
                {
                    RunStart.Destroy(level, enemy);
                }
                return states.CurrentState == LevelState.End;
            }, 20000));
            // 0.6 s covers the half second after which the level end moves on.
            Engine.RunFor(0.6f);
        }
    }
}
