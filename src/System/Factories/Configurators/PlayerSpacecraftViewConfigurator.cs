/*
 * Turns a created spacecraft into the player's ship after the shared spacecraft setup. It adds a
 * runtime feature module, locks rotation, removes the polygon collider and adds the control
 * modules. It then configures the perk controller and the consumable controller, giving each the
 * same four feature configs in the same order.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Modules;
using Assets.Scripts.System.Modules.Perk;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class PlayerSpacecraftViewConfigurator : SpacecraftConfiguratorBase<PlayerSpacecraftViewConfigOptions>
    {
        [Inject]
        public SpacecraftModuleFactory SpacecraftModuleFactory { get; set; }

        [Inject]
        public PerkController PerkController { get; set; }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        [Inject]
        public PlayerController PlayerController { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, PlayerSpacecraftViewConfigOptions config)
        {
            base.Configure(o, param, config);
            // adds a feature module to player spacecraft
            o.AddComponent<RuntimeFeatureModule>();

            // configures player spacecraft physics
            o.GetComponent<Rigidbody2D>().freezeRotation = true;
            // Destroy is deferred to the end of the frame, so the polygon collider still exists
            // for the rest of this method.
            GameObject.Destroy(o.GetComponent<PolygonCollider2D>());

            SpacecraftModuleFactory.AddPlayerControlModules(o, GetConfig(param).Spacecraft);

            // Each controller gets its own new config instances. The four calls to each controller
            // mirror each other, so a change to one list should be matched in the other.
            PerkController.Configure(new SpacecraftObservableFeatureConfig(config.Spacecraft));
            PerkController.Configure(new FeatureConfig());
            PerkController.Configure(new SpacecraftFeatureConfig(config.Spacecraft, o));
            PerkController.Configure(new PlayerControllerObservableFeatureConfig(PlayerController, o));
            
            ConsumableController.Configure(new SpacecraftObservableFeatureConfig(config.Spacecraft));
            ConsumableController.Configure(new FeatureConfig());
            ConsumableController.Configure(new SpacecraftFeatureConfig(config.Spacecraft, o));
            ConsumableController.Configure(new PlayerControllerObservableFeatureConfig(PlayerController, o));
        }
    }
}
