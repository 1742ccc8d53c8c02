/*
 * On a lucky player hit, heals the spacecraft by the constructor's percentage through
 * PerkHelpers.IncreaseCurrentHealth and shows a radial healing icon effect on its game object.
 */
using Assets.Scripts.Scenes.Components.Fx;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Factories.Configurators.Model;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class GiveHealthAfterHitPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _healthPercentage;
        private const float FxLifetime = 1f;

        protected GiveHealthAfterHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability, float healthPercentage) :
            base(perkAvailabilityConfiguration, baseProbability)
        {
            _healthPercentage = healthPercentage;
        }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            PerkHelpers.IncreaseCurrentHealth(Config.Spacecraft, _healthPercentage, 1);
            // FxLifetime, one second, is the third argument. The effect is attached to the
            // player's own game object.
            FxControllerView.AddFx<HealingIconView>(Config.GameObject, FxBehaviours.Radial, FxLifetime, -1);
        }
    }
}
