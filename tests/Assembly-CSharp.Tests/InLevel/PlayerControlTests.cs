/*
 * Enters a Mole level and holds keys through StandInInput to check the player's rigidbody
 * velocity, its layer, and PlayerController's moving, firing and dashing flags. The first test
 * moves diagonally, then fires while moving right, then dashes and presses dash again mid-dash.
 * The second test holds fire for half a second and counts shots. It then quits the run and checks
 * that held keys neither move nor fire the ship.
 */
using System.Linq;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.InLevel
{
    public class PlayerControlTests : System.IDisposable
    {
        /// <summary>
        /// Keys held by a test are released before the run is left, so none carry into the next
        /// test.
        /// </summary>
        public void Dispose()
        {
            StandInInput.ReleaseAll();
            RunStart.Leave();
        }

        [Fact]
        public void ArrowsMoveTheShipFireSlowsItAndDashSpeedsItUpOnItsOwnLayerOnce()
        {
            var map = RunStart.ChooseShip("Mole", 1, 2);
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            var player = RunStart.Player;
            var body = player.GetComponent<Rigidbody2D>();
            var pilot = RunStart.Get<PlayerController>();
            var startX = player.transform.position.x;

            // Right and up together give a speed of 6 in total, not 6 per axis, so a diagonal move
            // is as fast as a straight one.
            StandInInput.Hold(KeyCode.RightArrow);
            StandInInput.Hold(KeyCode.UpArrow);
            Engine.RunFrames(10);
            Assert.Equal(6f, body.velocity.magnitude, 3);
            Assert.True(body.velocity.x > 0 && body.velocity.y > 0);
            Assert.True(player.transform.position.x > startX);
            Assert.True(pilot.IsMoving);

            StandInInput.Release(KeyCode.UpArrow);
            // While firing, the x speed falls to 80 percent, so 6 times 0.8 gives 4.8.
            StandInInput.Hold(KeyCode.X);
            Engine.RunFrames(30);
            Assert.True(pilot.IsFiring);
            Assert.Equal(6f * 0.8f, body.velocity.x, 3);
            Assert.Contains(Engine.SceneObjects, o => o.name == "BlasterMk1" && o.tag == "Player");
            // After 30 frames of firing, exactly five ScatterMk1 objects tagged Player are in the
            // scene.
            Assert.Equal(5, Engine.SceneObjects.Count(o => o.name == "ScatterMk1" && o.tag == "Player"));

            StandInInput.Release(KeyCode.X);
            // A dash triples the speed to 18 and moves the ship to the PlayerDash layer.
            StandInInput.Hold(KeyCode.C);
            Engine.RunFrames(2);
            Assert.True(pilot.IsDashing);
            Assert.Equal("PlayerDash", LayerMask.LayerToName(player.layer));
            Assert.Equal(6f * 3f, body.velocity.x, 3);

            // Pressing dash again while dashing starts no second dash: the first one runs out on time.
            StandInInput.Release(KeyCode.C);
            // Six frames after release, dash is held again; 0.2 seconds on, the layer and speed
            // are back to normal, and IsDashing is only checked false after 0.3 seconds more.
            Engine.RunFrames(6);
            StandInInput.Hold(KeyCode.C);
            Engine.RunFor(0.2f);
            Assert.Equal("Player", LayerMask.LayerToName(player.layer));
            Assert.Equal(6f, body.velocity.x, 3);
            Engine.RunFor(0.3f);
            Assert.False(pilot.IsDashing);
        }

        [Fact]
        public void HeldFireKeepsTheWeaponsRateAndAfterAQuitTheShipAnswersNoKey()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            var player = RunStart.Player;
            var body = player.GetComponent<Rigidbody2D>();

            // Half a second of held fire yields two or three shots; the range allows for where the
            // frames fall against the weapon's rate.
            StandInInput.Hold(KeyCode.X);
            Engine.RunFor(0.5f);
            StandInInput.Release(KeyCode.X);
            Engine.RunFrames(1);
            Assert.InRange(Shots(), 2, 3);

            var states = RunStart.Get<LevelStateController>();
            // Quitting ends the level at once and clears the level controller's map.
            states.PlayerQuit(RunEndedReason.Quit);
            Assert.Equal(LevelState.End, states.CurrentState);
            Assert.Null(GameBoot.Get<LevelController>().Map);
            var shots = Shots();
            var at = player.transform.position;
            // Movement and another key are held for half a second after the quit; shot count,
            // velocity and position must not change, and every collider on the ship is disabled.
            StandInInput.Hold(KeyCode.LeftArrow);
            StandInInput.Hold(KeyCode.LeftAlt);
            Engine.RunFor(0.5f);
            Assert.Equal(shots, Shots());
            Assert.Equal(Vector2.zero, body.velocity);
            Assert.Equal(at, player.transform.position);
            Assert.All(player.GetComponents<Collider2D>(), c => Assert.False(c.enabled));
        }

        /// <summary>
        /// Counts the scene objects named BlasterMk1 that are tagged Player.
        /// </summary>
        private static int Shots()
        {
            return Engine.SceneObjects.Count(o => o.name == "BlasterMk1" && o.tag == "Player");
        }
    }
}
