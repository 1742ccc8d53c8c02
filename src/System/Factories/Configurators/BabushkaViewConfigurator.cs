/*
 * Sets up a Babushka boss after the base spacecraft setup. It adds navigation along the boss's
 * enemy path and a weapons view bound to the Babushka and the player view. Only when the enemy
 * configuration lists carrier entries does it also add a carrier module, initialised with the
 * Babushka and filled with its spawning spacecrafts.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Spawn;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using strange.extensions.context.api;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class BabushkaViewConfigurator : SpacecraftConfiguratorBase<BabushkaViewConfigOptions>
    {
        [Inject]
        public BehaviourConfigurationContainer BehaviourConfigs { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, BabushkaViewConfigOptions config)
        {
            base.Configure(o, param, config);

            EnemyConfiguration enemyConfiguration = config.Babushka.EnemyConfiguration;
            EnemyConfiguratorHelpers.AddEnemyNavigationModule(o, enemyConfiguration.Path, config.Babushka);

            AddWeaponsModuleForStage(o, config);

            // An empty Carrier list ends configuration here, so the object gets no carrier module.
            if (enemyConfiguration.Carrier.Count == 0)
            {
                return;
            }

            var carrierModule = o.AddComponent<BabushkaCarrierModule>();
            carrierModule.Initialize(config.Babushka);

            // Ships are added to ModelList after Initialize has run on the module.
            foreach (Babushka ship in config.Babushka.SpawningSpacecrafts)
            {
                carrierModule.ModelList.Add(ship);
            }
        }

        private void AddWeaponsModuleForStage(GameObject o, BabushkaViewConfigOptions config)
        {
            var babushkaWeaponModuleView = o.AddComponent<BabushkaWeaponsModuleView>();
            babushkaWeaponModuleView.Babushka = config.Babushka;
            babushkaWeaponModuleView.PlayerView = config.PlayerView;
        }

    }
}
