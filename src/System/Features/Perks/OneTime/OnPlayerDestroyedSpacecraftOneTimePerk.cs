/*
 * Base for perks that react when the player destroys a spacecraft. Activate subscribes the
 * abstract OnEnemyDestroyedByPlayer to the wave controller's PlayerDestroyedSpacecraftView event,
 * and Deactivate removes it.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public abstract class OnPlayerDestroyedSpacecraftOneTimePerk<T> : OneTimePerk<T>
        where T : FeatureConfig
    {
        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        protected OnPlayerDestroyedSpacecraftOneTimePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration)
            : base(perkAvailabilityConfiguration)
        {
        }

        public override void Activate()
        {
            // Activate does not call base.Activate. Each call adds one more subscription, so
            // Activate and Deactivate must be paired.
            WaveControllerProxy.Proxy.PlayerDestroyedSpacecraftView += OnEnemyDestroyedByPlayer;
        }

        public abstract void OnEnemyDestroyedByPlayer(SpacecraftView spacecraft);

        public override void Deactivate()
        {
            base.Deactivate();
            WaveControllerProxy.Proxy.PlayerDestroyedSpacecraftView -= OnEnemyDestroyedByPlayer;
        }
    }
}
