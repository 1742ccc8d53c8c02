/*
 * Enters a Mole level and checks the scenery scrolling and the HUD health bar against the player's
 * health. The first test registers an explosion prefab for each explosion type and sets the node
 * to deep space before entering. It then checks the two background layers, their scroll speed and
 * wrap, the bar's width, and the effects of an enemy shot. The second test dispatches damage
 * signals directly and sets health by hand to check the low-health and healing behaviours.
 */
using System.Linq;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Components.Fx;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Behaviours.UI;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.InLevel
{
    public class SceneryHudTests : System.IDisposable
    {
        /// <summary>
        /// Leaves the run after each test.
        /// </summary>
        public void Dispose()
        {
            RunStart.Leave();
        }

        [Fact]
        public void TheLevelScrollsItsSceneryShowsThePlayersHealthAndExplodesShotsThatHit()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            // Each explosion type gets a prefab carrying a ProjectileExplosionControllerView,
            // registered under Explosions/ before the level is entered, for the hit below to
            // spawn.
            foreach (var type in ProjectileExplosionControllerView.TypeOfExplosions)
            {
                var explosion = StandInResources.CreatePrefab(type);
                explosion.AddComponent<ProjectileExplosionControllerView>();
                StandInResources.Register("Explosions/" + type, explosion);
            }
            // A deep space level, whose scenery keeps two or three props on screen.
            var node = map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular);
            node.Item.SceneryType = SceneryType.DeepSpace;
            var root = RunStart.EnterLevel(map, node);

            var sceneries = root.transform.Find("Sceneries");
            var layers = sceneries.GetComponentsInChildren<BackgroundLayerView>().Select(v => v.transform).ToList();
            // Two background layers sit 30 units apart on x.
            Assert.Equal(2, layers.Count);
            Assert.Equal(30f, Mathf.Abs(layers[0].position.x - layers[1].position.x), 3);
            Assert.InRange(sceneries.GetComponentsInChildren<BackgroundComponentView>().Length, 2, 3);
            var before = layers[0].position.x;
            // One second of game time moves the first layer 2 units left, so the scenery scrolls
            // at 2 units per second.
            Engine.RunFor(1f);
            Assert.Equal(before - 2f, layers[0].position.x, 1);
            // Within 2400 frames the leftmost layer must come within 1 unit of the rightmost x or
            // beyond it, which leftward scrolling alone can't do, so the layer has been moved back
            // to the right.
            var last = layers.OrderBy(l => l.position.x).First();
            Assert.True(Engine.RunUntil(() => last.position.x > layers.Max(l => l.position.x) - 1f, 2400));

            var health = root.transform.Find("HUD/Health");
            var bar = health.Find("Bar").GetComponent<RectTransform>();
            // The bar starts 60 wide, equal to the player's health, inside a container 70 wide.
            Assert.Equal(60f, bar.sizeDelta.x);
            Assert.Equal(70f, health.Find("Container").GetComponent<RectTransform>().sizeDelta.x);

            var player = RunStart.Get<SpacecraftMapper>().Player;
            Assert.True(Engine.RunUntil(() => RunStart.EnemyShot() != null, 600));
            StandInPhysics.TriggerEnter(player.GetComponent<CircleCollider2D>(), RunStart.EnemyShot());
            Assert.True(player.Spacecraft.Health < 60f);
            // After the hit, the bar's width equals the player's health one to one.
            Assert.Equal(player.Spacecraft.Health, bar.sizeDelta.x, 3);
            // The hit enables the damage-taken effect, puts a ShakingBehaviour on the main camera
            // and spawns exactly one explosion under the ship.
            Assert.True(health.GetComponent<HealthBarDamageTakenBehaviour>().enabled);
            Assert.True(Camera.main.GetComponent<ShakingBehaviour>() != null);
            Assert.Single(player.GetComponentsInChildren<ProjectileExplosionControllerView>(), fx => fx.gameObject != player.gameObject);
            Engine.RunFor(0.6f);
            // The damage-taken effect turns itself off within 0.6 seconds.
            Assert.False(health.GetComponent<HealthBarDamageTakenBehaviour>().enabled);
        }

        [Fact]
        public void ThePlayersBarWarnsBelowAFifthOfItsHealthAndShowsHealingUntilItFades()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            var root = RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            var health = root.transform.Find("HUD/Health");
            var bar = health.Find("Bar");
            var lowHealth = health.Find("Container").GetComponent<HealthBarLowHealthBehaviour>();
            var healing = bar.GetComponent<HealthBarHealingBehaviour>();
            var player = RunStart.Get<SpacecraftMapper>().Player.Spacecraft;

            // 47 damage leaves 13, above a fifth of 60 (12), so there is no warning yet. 2 more
            // leave 11, below 12, which enables the warning and shrinks the bar to 11.
            RunStart.Get<SpacecraftTookDamageSignal>().Dispatch(new DamageInfo { Target = player, Damage = 47f });
            Assert.False(lowHealth.enabled);
            RunStart.Get<SpacecraftTookDamageSignal>().Dispatch(new DamageInfo { Target = player, Damage = 2f });
            Assert.True(lowHealth.enabled);
            Assert.Equal(11f, bar.GetComponent<RectTransform>().sizeDelta.x, 3);
            Assert.False(healing.enabled);

            // Raising health to 40 shows healing and ends the warning, since 40 is above 12.
            player.Health = 40f;
            Assert.Equal(40f, bar.GetComponent<RectTransform>().sizeDelta.x, 3);
            Assert.True(healing.enabled);
            Assert.False(lowHealth.enabled);
            // The healing effect is off again within 1.1 seconds.
            Engine.RunFor(1.1f);
            Assert.False(healing.enabled);
        }
    }
}
