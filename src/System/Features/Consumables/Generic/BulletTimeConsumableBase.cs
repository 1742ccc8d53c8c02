/*
 * Slows time through the inherited time-scale change and raises the player's speed with the given
 * multiplier. Deactivate lowers the speed by the same multiplier, only while IsActive, before the
 * base restores the time scale.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class BulletTimeConsumableBase : TimeScaleAndSpacecraftConsumableBase
    {
        private readonly float _speedMultiplier;

        protected BulletTimeConsumableBase(float duration, float timeScaleMultiplier, float speedMultiplier) : base(duration, timeScaleMultiplier)
        {
            _speedMultiplier = speedMultiplier;
        }

        public override void Activate()
        {
            base.Activate();
            PerkHelpers.IncreaseSpeed(Config.Spacecraft, _speedMultiplier, 1); //because the timescale has been changed
        }

        public override void Deactivate()
        {
            // The guard keeps a Deactivate call made with no activation in effect from lowering
            // the speed without a matching increase.
            if (IsActive)
            {
                PerkHelpers.DecreaseSpeed(Config.Spacecraft, _speedMultiplier, 1);
            }

            base.Deactivate();
        }
    }
}
