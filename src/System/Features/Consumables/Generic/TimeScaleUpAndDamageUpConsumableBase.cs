/*
 * Speeds time through the base class and raises the player's damage with the given multiplier.
 * Deactivate lowers the damage by the same multiplier, only while IsActive, before the base undoes
 * the time-scale change, so a call with no activation in effect leaves both alone.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class TimeScaleUpAndDamageUpConsumableBase : TimeScaleAndSpacecraftConsumableBase
    {
        private readonly float _damageMultiplier;

        protected TimeScaleUpAndDamageUpConsumableBase(float duration, float timeScaleMultiplier, float damageMultiplier) : base(duration, timeScaleMultiplier)
        {
            _damageMultiplier = damageMultiplier;
        }


        public override void Activate()
        {
            base.Activate();
            PerkHelpers.IncreaseDamage(Config.Spacecraft, _damageMultiplier, 1); //because the timescale has been changed
        }

        public override void Deactivate()
        {
            if (IsActive)
            {
                PerkHelpers.DecreaseDamage(Config.Spacecraft, _damageMultiplier, 1);
            }

            base.Deactivate();
        }
    }
}
