/*
 * Scales the spacecraft through PerkHelpers using ActiveCount and a sign fixed at construction,
 * then fetches or adds a SpacecraftScaleBehaviour on the GameObject and points it at the
 * spacecraft.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class SpacecraftScalingPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly int _scaleSign;
        private SpacecraftScaleBehaviour _spacecraftScaleBehaviour;

        protected SpacecraftScalingPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, int scaleSign) : base(perkAvailabilityConfiguration)
        {
            _scaleSign = scaleSign;
        }

        public override void Activate()
        {
            PerkHelpers.ApplySpacecraftScaleModifiers(Config.Spacecraft, ActiveCount, _scaleSign);
            // This runs on every activation, so the behaviour's Spacecraft is reassigned each
            // time.
            _spacecraftScaleBehaviour = Config.GameObject.GetOrAddComponent<SpacecraftScaleBehaviour>();
            _spacecraftScaleBehaviour.Spacecraft = Config.Spacecraft;
        }
    }
}
