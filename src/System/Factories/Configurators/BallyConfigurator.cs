/*
 * After the base spacecraft setup, hands the object to the injected pathing configurator along
 * with the spacecraft's enemy path.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using strange.extensions.context.api;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class BallyConfigurator : SpacecraftConfiguratorBase<BallyViewConfigOptions>
    {
        [Inject]
        public BehaviourConfigurationContainer BehaviourConfigs { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, BallyViewConfigOptions config)
        {
            base.Configure(o, param, config);
            // Needs config.Spacecraft.EnemyConfiguration to be set, since its Path is read
            // directly.
            BehaviourConfigs.PathingConfigurator.Configure(config.Spacecraft.EnemyConfiguration.Path, o, param, config);
        }

    }
}
