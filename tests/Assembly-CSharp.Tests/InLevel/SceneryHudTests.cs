using System.Linq;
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
        public void Dispose()
        {
            LevelRun.Leave();
        }

        [Fact]
        public void TheLevelScrollsItsSceneryShowsThePlayersHealthAndExplodesShotsThatHit()
        {
            LevelRun.ChooseShip(0, 1);
            foreach (var type in ProjectileExplosionControllerView.TypeOfExplosions)
            {
                var explosion = StandInResources.CreatePrefab(type);
                explosion.AddComponent<ProjectileExplosionControllerView>();
                StandInResources.Register("Explosions/" + type, explosion);
            }
            var root = LevelRun.Enter(level => level.LevelType == LevelType.Regular);

            var sceneries = root.transform.Find("Sceneries");
            var layers = sceneries.GetComponentsInChildren<BackgroundLayerView>().Select(v => v.transform).ToList();
            Assert.Equal(2, layers.Count);
            Assert.Equal(30f, Mathf.Abs(layers[0].position.x - layers[1].position.x), 3);
            Assert.InRange(sceneries.GetComponentsInChildren<BackgroundComponentView>().Length, 2, 3);
            var before = layers[0].position.x;
            Engine.RunFor(1f);
            Assert.Equal(before - 2f, layers[0].position.x, 1);
            var last = layers.OrderBy(l => l.position.x).First();
            Assert.True(Engine.RunUntil(() => last.position.x > layers.Max(l => l.position.x) - 1f, 2400));

            var health = root.transform.Find("HUD/Health");
            var bar = health.Find("Bar").GetComponent<RectTransform>();
            Assert.Equal(60f, bar.sizeDelta.x);
            Assert.Equal(70f, health.Find("Container").GetComponent<RectTransform>().sizeDelta.x);

            var player = LevelRun.Get<SpacecraftMapper>().Player;
            Assert.True(Engine.RunUntil(() => EnemyShot() != null, 600));
            var shot = EnemyShot();
            StandInPhysics.TriggerEnter(player.GetComponent<CircleCollider2D>(), shot.GetComponent<Collider2D>());
            Assert.True(player.Spacecraft.Health < 60f);
            Assert.Equal(player.Spacecraft.Health, bar.sizeDelta.x, 3);
            Assert.True(health.GetComponent<HealthBarDamageTakenBehaviour>().enabled);
            Assert.True(Camera.main.GetComponent<ShakingBehaviour>() != null);
            Assert.Single(player.GetComponentsInChildren<ProjectileExplosionControllerView>(), fx => fx.gameObject != player.gameObject);
            Engine.RunFor(0.6f);
            Assert.False(health.GetComponent<HealthBarDamageTakenBehaviour>().enabled);
        }

        [Fact]
        public void ThePlayersBarWarnsBelowAFifthOfItsHealthAndShowsHealingUntilItFades()
        {
            LevelRun.ChooseShip(0, 1);
            var root = LevelRun.Enter(level => level.LevelType == LevelType.Regular);
            var health = root.transform.Find("HUD/Health");
            var bar = health.Find("Bar");
            var lowHealth = health.Find("Container").GetComponent<HealthBarLowHealthBehaviour>();
            var healing = bar.GetComponent<HealthBarHealingBehaviour>();
            var player = LevelRun.Get<SpacecraftMapper>().Player.Spacecraft;

            LevelRun.Get<SpacecraftTookDamageSignal>().Dispatch(new DamageInfo { Target = player, Damage = 47f });
            Assert.False(lowHealth.enabled);
            LevelRun.Get<SpacecraftTookDamageSignal>().Dispatch(new DamageInfo { Target = player, Damage = 2f });
            Assert.True(lowHealth.enabled);
            Assert.Equal(11f, bar.GetComponent<RectTransform>().sizeDelta.x, 3);
            Assert.False(healing.enabled);

            player.Health = 40f;
            Assert.Equal(40f, bar.GetComponent<RectTransform>().sizeDelta.x, 3);
            Assert.True(healing.enabled);
            Assert.False(lowHealth.enabled);
            Engine.RunFor(1.1f);
            Assert.False(healing.enabled);
        }

        private static GameObject EnemyShot()
        {
            return Engine.SceneObjects.LastOrDefault(o => o.tag == "Enemy" && o.activeInHierarchy && o.GetComponent<BoxCollider2D>() != null);
        }
    }
}
