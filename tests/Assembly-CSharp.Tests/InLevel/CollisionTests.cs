/*
 * Drives a Mole run into a regular level and hands collider contacts straight to StandInPhysics,
 * then checks the health, kills, deaths and level state the game derives from them. The first test
 * fires the player's blaster by holding X. It touches one shot to the player and then to an enemy,
 * shoots that enemy until the wave controller no longer reports it alive, and lets enemy shots hit
 * the player until its health reaches zero. The second test rams ships together, holds a trigger
 * contact for 60 steps and touches a bare collider that has no view. Dispose releases held keys
 * and leaves the run after each test.
 */
using System.Linq;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.InLevel
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so the cleanup runs
    /// even when an assertion throws.
    /// </summary>
    public class CollisionTests : System.IDisposable
    {
        public void Dispose()
        {
            StandInInput.ReleaseAll();
            RunStart.Leave();
        }

        /// <summary>
        /// Also checks that the contact a SpacecraftView dispatches reaches the handler LevelsContext wires.
        /// </summary>
        [Fact]
        public void ShotsDamageWhomTheyHitKillEnemiesAndKillThePlayerWhoseOwnShotsPassThrough()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            // The lookup below needs a ship besides the player in the mapper, and First throws if
            // there is none.
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            var mapper = RunStart.Get<SpacecraftMapper>();
            var player = mapper.Player;
            var enemyView = mapper.Keys.First(v => v != player);
            var enemy = enemyView.Spacecraft;
            var enemyHealth = enemy.Health;
            // Two frames with X held spawn the first blaster shot, which the test takes as the
            // first BlasterMk1 in the scene.
            StandInInput.Hold(KeyCode.X);
            Engine.RunFrames(2);
            var shot = Engine.SceneObjects.First(o => o.name == "BlasterMk1").GetComponent<Collider2D>();

            // The player's own shot is reported as handled, yet the player's health stays at 60.
            Assert.True(StandInPhysics.TriggerEnter(player.GetComponent<CircleCollider2D>(), shot));
            Assert.Equal(60f, player.Spacecraft.Health);

            Assert.True(StandInPhysics.TriggerEnter(enemyView.GetComponent<CircleCollider2D>(), shot));
            // An enemy hit costs 5.5 health, compared to three decimals because float arithmetic
            // may drift.
            Assert.Equal(enemyHealth - 5.5f, enemy.Health, 3);
            Engine.RunFrames(1);
            // Unity's overloaded == makes a destroyed object equal null, so one frame after the
            // hit the shot is gone.
            Assert.True(shot == null);

            var waves = RunStart.Get<WaveController>();
            // Each frame the newest active blaster shot is touched to the enemy until it is dead;
            // the 1000-frame cap keeps a shot that never kills from hanging the test.
            for (var i = 0; i < 1000 && waves.SpacecraftIsAlive(enemy); i++)
            {
                Engine.RunFrames(1);
                var next = Engine.SceneObjects.Last(o => o.name == "BlasterMk1" && o.activeInHierarchy);
                StandInPhysics.TriggerEnter(enemyView.GetComponent<CircleCollider2D>(), next.GetComponent<Collider2D>());
            }
            // Exactly one kill is booked under the enemy's name.
            Assert.Equal(1, GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.KillTable[enemy.Name]);
            Assert.True(enemyView.GetComponent<Animator>().GetBool("isDead"));
            StandInInput.Release(KeyCode.X);

            var states = RunStart.Get<LevelStateController>();
            var hits = 0;
            // Each pass waits up to 600 frames for an enemy shot, hits the player with it and
            // checks health is below 60; it stops at zero health, capped at 100 hits.
            for (var i = 0; i < 100 && player.Spacecraft.Health > 0; i++)
            {
                Assert.True(Engine.RunUntil(() => RunStart.EnemyShot() != null, 600));
                StandInPhysics.TriggerEnter(player.GetComponent<CircleCollider2D>(), RunStart.EnemyShot());
                Assert.True(player.Spacecraft.Health < 60f);
                Engine.RunFrames(1);
                hits++;
            }
            // A single enemy shot must not kill from full health.
            Assert.True(hits > 1);
            Assert.Equal(LevelState.End, states.CurrentState);
            Assert.Equal(1, GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.Deaths);
            Assert.Null(GameBoot.Get<LevelController>().Map);
        }

        [Fact]
        public void RammingHurtsBothShipsOnceStayingInsideHurtsOverTimeAndContactsWithoutAViewAreOnlyReported()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            var mapper = RunStart.Get<SpacecraftMapper>();
            var player = mapper.Player;
            // Ramming needs two enemies, so up to 600 frames pass until the mapper holds the
            // player and at least two others.
            Assert.True(Engine.RunUntil(() => mapper.Count > 2, 600));
            var enemies = mapper.Keys.Where(v => v != player).Take(2).ToList();
            var enemy = enemies[0].Spacecraft;
            var enemyHealth = enemy.Health;
            var playerCollider = player.GetComponent<CircleCollider2D>();

            StandInPhysics.CollisionEnter(playerCollider, enemies[0].GetComponent<CircleCollider2D>());
            // The player loses 9 health. The enemy loses 30 percent of its initial health but at
            // least 10: 50 initial gives max(15, 10) = 15, and 20 gives max(6, 10) = 10.
            Assert.Equal(60f - 9f, player.Spacecraft.Health, 3);
            Assert.Equal(enemyHealth - Mathf.Max(enemy.InitialHealth.Value * 0.3f, 10f), enemy.Health, 3);

            var otherHealth = enemies[1].Spacecraft.Health;
            // A collision between two enemies leaves the health of the one checked as it was.
            StandInPhysics.CollisionEnter(enemies[1].GetComponent<CircleCollider2D>(), enemies[0].GetComponent<CircleCollider2D>());
            Assert.Equal(otherHealth, enemies[1].Spacecraft.Health);

            // Sixty steps of trigger stay against the player take 9 more health, so 51 becomes 42,
            // checked to one decimal because the damage builds up step by step.
            for (var i = 0; i < 60; i++)
            {
                StandInPhysics.TriggerStay(enemies[1].GetComponent<CircleCollider2D>(), playerCollider);
                Engine.Step();
            }
            Assert.Equal(51f - 9f, player.Spacecraft.Health, 1);

            var wall = new GameObject("Wall").AddComponent<BoxCollider2D>();
            // Errors is cleared so that only what this contact logs is checked.
            GameBoot.Errors.Clear();
            StandInPhysics.TriggerEnter(playerCollider, wall);
            // The error reaches Errors through the log handler GameBoot.Start attached, and the
            // player's health stays at 42.
            Assert.Contains("The handled collision didn't find a parent with a View component.", GameBoot.Errors);
            Assert.Equal(42f, player.Spacecraft.Health, 1);
        }
    }
}
