/*
 * Exercises consumables inside a run and on their own. The first test picks the Mole and adds the
 * perk that grants a second consumable. It then enters a regular level with a HUD built by hand
 * and checks that kills charge both consumables, Z cycles between them, Space fires the black hole
 * while it has a use and is refused once it is spent, and the effect wears off. The second test
 * checks kill points by ship type, sub-model and model, how points turn into uses, and that ending
 * a run clears them. Dispose releases keys and leaves the run after each test.
 */
using System;
using System.Linq;
using Assembly_CSharp.Tests.Menus;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Ui.Consumables;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Consumables.Objects;
using Assets.Scripts.System.Features.Perks.Objects;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Assembly_CSharp.Tests.Consumables
{
    public class ConsumableTests : IDisposable
    {
        /// <summary>
        /// Runs after every test, so held keys and an entered run do not carry into the next test.
        /// </summary>
        public void Dispose()
        {
            StandInInput.ReleaseAll();
            RunStart.Leave();
        }

        [Fact]
        public void KillsChargeTheHudsConsumableAndItsKeyFiresTheMolesBlackHoleWhileItHasUses()
        {
            // Starts a run with the Mole; its first unlocked consumable is checked below to be the
            // black hole.
            var map = RunStart.ChooseShip("Mole", 1);
            // Registered before the level is entered, so the black hole and its damage prefab can
            // be loaded when it is fired.
            RegisterBlackHolePrefabs();
            // A second consumable, from the perk that grants one more.
            GameBoot.Get<PerkController>().ActivatePerk(typeof(IncreaseNumberOfConsumablesAvailablePerk));
            var consumables = GameBoot.Get<ConsumableController>();
            var blackHole = consumables.UnlockedConsumables[0];
            Assert.IsType<BlackHoleConsumable>(blackHole);
            Assert.Equal(2, consumables.UnlockedConsumables.Count);

            var level = RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            Assert.Contains("Consumables", StandInScenes.LoadedScenes);
            var hud = AddHud();
            // Two frames let the HUD bind to the current consumable before its text is read.
            Engine.RunFrames(2);
            var model = hud.ViewModel;
            Assert.Same(blackHole, model.CurrentConsumable);
            Assert.Equal("1", hud.ConsumableCount.GetComponent<Text>().text);

            // Kills through the damage signal: each adds its kind's points to both consumables.
            var enemies = RunStart.Enemies(level).Take(2).ToList();
            foreach (var enemy in enemies)
            {
                RunStart.Destroy(level, enemy);
            }
            // The expected total comes from the same points lookup the game uses, so it holds for
            // whichever enemies the level spawned, as long as they give points.
            var points = enemies.Sum(e => GameBoot.Get<EnemyPointsController>().GetSpacecraftKillPoints(e));
            Assert.True(points > 0);
            Assert.Equal(points, blackHole.CurrentPoints, 3);
            Assert.Equal(points, consumables.UnlockedConsumables[1].CurrentPoints, 3);

            // The cycle key moves to the other consumable and back.
            SceneParts.Press(KeyCode.Z);
            Assert.Same(consumables.UnlockedConsumables[1], model.CurrentConsumable);
            SceneParts.Press(KeyCode.Z);
            Assert.Same(blackHole, model.CurrentConsumable);

            SceneParts.Press(KeyCode.Space);
            // Firing spends the only use: the count drops to 0 and the effect becomes active.
            Assert.Equal(0, blackHole.ActiveCount);
            Assert.True(blackHole.IsActive);
            // Exactly one black hole view; the refused press below must not add another.
            Assert.Single(Engine.SceneObjects, o => o.GetComponent<BlackHoleView>() != null);
            Assert.True(RunStart.Get<SpacecraftMapper>().Player.Spacecraft.IsInvincible);
            // Its last use spent, the HUD moves on to the other consumable.
            Assert.Same(consumables.UnlockedConsumables[1], model.CurrentConsumable);
            // Back on the spent black hole, the key is refused and the panel turns red.
            SceneParts.Press(KeyCode.Z);
            SceneParts.Press(KeyCode.Space);
            Assert.Equal(0, blackHole.ActiveCount);
            Assert.Equal(Color.red, hud.Panel.GetComponent<Image>().color);
            Assert.Single(Engine.SceneObjects, o => o.GetComponent<BlackHoleView>() != null);

            // 4.5 s outlasts the effect: it ends, invincibility goes and CanActivate is true
            // again.
            Engine.RunFor(4.5f);
            Assert.False(blackHole.IsActive);
            Assert.True(blackHole.CanActivate);
            Assert.False(RunStart.Get<SpacecraftMapper>().Player.Spacecraft.IsInvincible);
            // The refused press is not counted; the metric records one use.
            Assert.Equal(1, GameBoot.Get<MetricsController>().Metrics.FeatureMetrics.ConsumableCounter.Action.Total);
        }

        [Fact]
        public void KillPointsGoByShipTypeThenSubModelThenModelAndEachFullHundredBecomesAUseUntilTheRunEnds()
        {
            GameBoot.Start();
            var scores = GameBoot.Get<EnemyPointsController>();
            // A Boss with an enemy configuration scores 100, but the same type without one scores
            // 0; a Turret with no sub-model scores 0 while PingPongTurret scores 3.
            Assert.Equal(100f, scores.GetSpacecraftKillPoints(Enemy(SpacecraftType.Boss, EnemyModel.Kamikaze, EnemySubModel.Minion)));
            Assert.Equal(0.2f, scores.GetSpacecraftKillPoints(Enemy(SpacecraftType.Enemy, EnemyModel.Kamikaze, EnemySubModel.Minion)));
            Assert.Equal(0f, scores.GetSpacecraftKillPoints(Enemy(SpacecraftType.Enemy, EnemyModel.Turret, EnemySubModel.None)));
            Assert.Equal(3f, scores.GetSpacecraftKillPoints(Enemy(SpacecraftType.Enemy, EnemyModel.Turret, EnemySubModel.PingPongTurret)));
            Assert.Equal(0f, scores.GetSpacecraftKillPoints(new Spacecraft { Type = SpacecraftType.Boss }));

            var consumables = GameBoot.Get<ConsumableController>();
            var nitro = GameBoot.Get<NitroConsumable>();
            consumables.Unlock(nitro);
            // Unlocking the same consumable twice keeps a single entry.
            consumables.Unlock(nitro);
            Assert.Single(consumables.UnlockedConsumables);
            // 99.5 is short of a hundred, so the 2 was already there; adding 150.5 makes 250, two
            // full hundreds, so the count rises to 4 and 50 points remain.
            consumables.IncrementConsumablesPoints(99.5f);
            consumables.CheckForCountIncrement();
            Assert.Equal(2, nitro.ActiveCount);
            consumables.IncrementConsumablesPoints(150.5f);
            consumables.CheckForCountIncrement();
            Assert.Equal(4, nitro.ActiveCount);
            Assert.Equal(50f, nitro.CurrentPoints, 3);

            var levels = GameBoot.Get<LevelController>();
            levels.GenerateGraph();
            // Ending the run, here from graph selection, empties the unlocked list and resets the
            // count and points.
            levels.RunEnded(RunEndedReason.QuitGraphSelection);
            Assert.Empty(consumables.UnlockedConsumables);
            Assert.Equal(0, nitro.ActiveCount);
            Assert.Equal(0f, nitro.CurrentPoints);
        }

        /// <summary>
        /// Sets only the type, model and sub-model, the fields whose effect on points is checked.
        /// </summary>
        private static Spacecraft Enemy(SpacecraftType type, EnemyModel model, EnemySubModel subModel)
        {
            return new Spacecraft { Type = type, EnemyConfiguration = new EnemyConfiguration { Model = model, SubModel = subModel } };
        }

        /// <summary>
        /// The Consumables scene's HUD widget with the parts its scene gives it.
        /// </summary>
        private static ConsumableView AddHud()
        {
            var hud = new GameObject("ConsumableView");
            // Inactive while its parts are attached, so the view finds them all when it is
            // activated.
            hud.SetActive(false);
            // Parented under the Consumables scene root; GameObject.Find returns null without it,
            // and the call would throw.
            hud.transform.SetParent(GameObject.Find("Consumables").transform);
            var view = hud.AddComponent<ConsumableView>();
            view.Panel = SceneParts.Child(hud.transform, "Panel");
            view.Panel.AddComponent<Image>();
            view.ConsumableName = SceneParts.Child(hud.transform, "Name");
            view.ConsumableName.AddComponent<Text>();
            view.ConsumableCount = SceneParts.Child(hud.transform, "Count");
            view.ConsumableCount.AddComponent<Text>();
            view.Icon = SceneParts.Child(hud.transform, "Icon").AddComponent<Image>();
            view.ProgressBar = SceneParts.Child(hud.transform, "ProgressBar");
            view.IncreaseFx = SceneParts.Child(hud.transform, "IncreaseFx");
            view.IncreaseFx.AddComponent<Animator>();
            hud.SetActive(true);
            return view;
        }

        /// <summary>
        /// Registers the prefabs the black hole loads by path: the hole with its collider, effector
        /// and view, and the damage-over-time projectile.
        /// </summary>
        private static void RegisterBlackHolePrefabs()
        {
            var hole = StandInResources.CreatePrefab("Black Hole");
            hole.AddComponent<CircleCollider2D>();
            hole.AddComponent<PointEffector2D>();
            hole.AddComponent<BlackHoleView>();
            StandInResources.Register("Misc/Black Hole", hole);
            var damage = StandInResources.CreatePrefab("DamageOverTimeProjectile");
            damage.AddComponent<DamageOverTimeProjectileView>();
            StandInResources.Register("Misc/DamageOverTimeProjectile", damage);
        }
    }
}
