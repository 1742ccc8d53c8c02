/*
 * Shakes the main camera when a HoberMallow projectile source bursts, over the span in which its
 * sub-projectiles' lifetimes end.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class HoberMallowProjectileSourceWeaponsModuleView : PointProjectileSourceWeaponsModuleView
    {
        private IShakingBehaviour _mainCameraShakingBehaviour;

        protected override void Awake()
        {
            base.Awake();
            // Camera.main must exist when Awake runs, because the shake behaviour is looked up
            // once and reused.
            _mainCameraShakingBehaviour = CamShakeHelpers.GetShakingBehaviour(Camera.main);
        }

        protected override void OnFireSubProjectiles()
        {
            base.OnFireSubProjectiles();
            // The shake starts when the shortest lifetime ends and lasts through the longest plus
            // the big shake's duration. Lifetimes of 0.5 and 1.5 start it after 0.5 s and run it
            // for 1.0 s plus that duration.
            float minLifetime = WeaponHelpers.GetMinimumLifetime(ProjectilePattern.Weapons);
            float maxLifetime = WeaponHelpers.GetMaximumLifetime(ProjectilePattern.Weapons);
            CamShakeConfig shakeConfig = new CamShakeConfig
            {
                Duration = (maxLifetime - minLifetime) + CamShakeHelpers.Big.Duration,
                Amplitude = CamShakeHelpers.Big.Amplitude
            };
            _mainCameraShakingBehaviour.StartShakeAfter(shakeConfig, minLifetime);
        }

    }
}
