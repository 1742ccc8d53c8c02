/*
 * Applies damage to the player's spacecraft and handles death. Invincible players keep their
 * health. When health is zero or below it is clamped to 0, then DestroySpacecraftSignal and
 * PlayerDiedSignal go out in that order.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class PlayerTookDamageSignal : IoSignal<DamageInfo>
    {
        [Inject]
        public PlayerDiedSignal PlayerDiedSignal { get; set; }

        [Inject]
        public DestroySpacecraftSignal DestroySpacecraftSignal { get; set; }

        protected override void DoDispatch(DamageInfo damageInfo)
        {
            var target = damageInfo.Target;

            if (!target.IsInvincible)
            {
                target.Health -= damageInfo.Damage;
                damageInfo.Killed = target.Health <= 0;
                Log.Instance.ReportDamage(damageInfo, true);
            }

            if (target.Health <= 0)
            {
                // Clamping keeps health from being seen below 0 by anything that reads it after
                // this point.
                target.Health = 0;
                DestroySpacecraftSignal.Dispatch(target);
                PlayerDiedSignal.Dispatch();
            }

        }
    }
}
