/*
 * Shows explosion effects where projectiles hit, throttled to a few per short frame window. Each
 * projectile is handled once per controller by stamping it with this instance's hash code. A
 * weapon's own explosion animation takes precedence. Otherwise a random colour variant is chosen
 * and shown once or as a short burst, depending on the weapon type. Effects are created as
 * children of this object.
 */
using System;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Fx
{
    public class ProjectileExplosionControllerView : LifetimeAwareViewBase
    {
        private const int nrOfMissileExplosions = 5;
        private const int nrOfLasersExplosions = 3;

        public static readonly string[] TypeOfExplosions = {
            "proj_explosion_1_blue",
            "proj_explosion_1_green",
            "proj_explosion_1_magenta"
        };

        [Inject]
        public GameObjectController GameObjectController { get; set; }

        private const float ExplosionStep = 0.1f;
        private const float DeployTime = 0.25f;

        private int _currFrameFx;
        private int _nextFrame;
        private const int MaxFxPerFrames = 3;
        private const int FrameIncrement = 3;

        public void HandleProjectileHit(ProjectileView projectile)
        {
            // Opens a new three-frame window: at frame 100 the window runs to frame 103 and the
            // counter resets.
            if (_nextFrame <= Time.frameCount)
            {
                _nextFrame = Time.frameCount + FrameIncrement;
                _currFrameFx = 0;
            }

            // At most three effects are allowed per window, so a fourth hit during frames 100 to
            // 102 is dropped.
            if (_currFrameFx >= MaxFxPerFrames)
            {
                return;
            }

            // The slot is taken before the duplicate check, so a repeated hit from the same
            // projectile still uses one up.
            _currFrameFx++;

            var weapon = projectile.Weapon;

            // A projectile already stamped by this controller produces no second explosion.
            if (projectile.EffectsData == GetHashCode().ToString())
            {
                return;
            }

            projectile.EffectsData = GetHashCode().ToString();
            var projPosition = projectile.transform.position;

            if (!string.IsNullOrEmpty(weapon.ExplosionAnimation))
            {
                ShowExplosion(weapon.ExplosionAnimation, projPosition);
                return;
            }

            // Integer Range(0, 6) yields 0 to 5, and modulo 3 maps that evenly onto the three
            // variants.
            var randomType = TypeOfExplosions[UnityEngine.Random.Range(0, TypeOfExplosions.Length * 2) % TypeOfExplosions.Length];

            switch (weapon.Type)
            {
                case System.Models.WeaponType.Cannon:
                case System.Models.WeaponType.Mine:
                    ShowExplosion(randomType, projPosition);
                    break;
                case System.Models.WeaponType.Missile:
                case System.Models.WeaponType.Grenade:
                    // Integer Range excludes its upper bound, so missiles and grenades get 1 to 4
                    // explosions.
                    DeployMultipleExplosions(randomType, UnityEngine.Random.Range(1, nrOfMissileExplosions), projPosition);
                    break; ;
                case System.Models.WeaponType.Laser:
                    // Lasers, and any weapon type not listed, show nothing here.
                    break; ;
            }
        }



        private void DeployMultipleExplosions(string randomType, int nrOfExplosions, Vector3 projPosition)
        {
            StartCoroutine(WaitAndDeployExplosion(randomType, nrOfExplosions, projPosition));
        }

        private global::System.Collections.IEnumerator WaitAndDeployExplosion(string randomType, int nrOfExplosions, Vector3 projPosition)
        {
            for (var i = 0; i < nrOfExplosions; i++)
            {
                // Each explosion waits DeployTime divided by the count: four explosions appear
                // 0.0625s apart, the last at 0.25s.
                yield return new WaitForSeconds(DeployTime / nrOfExplosions);
                // Each burst explosion is offset by up to 0.1 units.
                var random = (Vector3) (UnityEngine.Random.insideUnitCircle*ExplosionStep);
                ShowExplosion(randomType, projPosition + random);
            }
        }

        private void ShowExplosion(string type, Vector3 position)
        {
            GameObjectController.InstantiateObject<ProjectileExplosionControllerView>(new GameObjectCreatorParams
            {
                Parent = gameObject,
                Rotation = Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360)),
                Position = position,
                Param = new ProjectileExplosionConfigOptions { ExplosionType = type }
            });
        }
    }
}
