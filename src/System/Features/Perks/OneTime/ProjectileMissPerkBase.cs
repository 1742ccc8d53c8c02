/*
 * Adds a short upward luck icon effect to whatever the stochastic base does for a lucky player
 * hit.
 */
using Assets.Scripts.Scenes.Components.Fx;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Factories.Configurators.Model;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class ProjectileMissPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        protected ProjectileMissPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability) :
            base(perkAvailabilityConfiguration, baseProbability)
        {
        }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            // The base behaviour runs first, then the icon is shown on the player's game object.
            base.OnPlayerHitByProjectileWasLucky(e);
            FxControllerView.AddFx<LuckIconView>(Config.GameObject, FxBehaviours.Upwards, 0.05f, 1);
        }
    }
}
