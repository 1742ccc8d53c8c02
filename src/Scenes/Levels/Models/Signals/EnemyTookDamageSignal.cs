/*
 * Applies damage to a non-player spacecraft and ends it when health runs out. Health changes only
 * for targets that aren't invincible. A ship at zero or below that WaveController still counts as
 * alive gets DestroySpacecraftSignal and is then reported destroyed with the passed flag.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class EnemyTookDamageSignal : IoSignal<DamageInfo, bool>
    {
        [Inject]
        public DestroySpacecraftSignal DestroySpacecraftSignal { get; set; }

        [Inject]
        public InjectionProxy<WaveController> WaveController { get; set; }

        protected override void DoDispatch(DamageInfo damageInfo, bool dealthByPlayer)
        {
            var target = damageInfo.Target;

            if (!target.IsInvincible)
            {
                target.Health -= damageInfo.Damage;
                damageInfo.Killed = target.Health <= 0;
                Log.Instance.ReportDamage(damageInfo, false);
            }

            // This check also runs for invincible targets, so one already at zero health is still
            // destroyed.
            if (target.Health <= 0 && WaveController.Proxy.SpacecraftIsAlive(target))
            {
                DestroySpacecraftSignal.Dispatch(target);
                WaveController.Proxy.SpacecraftDestroyed(target, dealthByPlayer);
            }

        }
    }
}
