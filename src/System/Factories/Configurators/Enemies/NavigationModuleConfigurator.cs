/*
 * Path configurator. It accepts any non-null Path and adds the enemy navigation module for every
 * model except Kamikaze.
 */
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class NavigationModuleConfigurator : EnemyBehaviourConfiguratorBase<Path>
    {
        public override bool CanConfigure(Path behaviour)
        {
            return behaviour != null;
        }

        public override void Configure(Path behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            // Kamikaze enemies get follow-target navigation from their own type configurator.
            if (config.Spacecraft.EnemyConfiguration.Model != EnemyModel.Kamikaze) //Kamikaze has no navigation module
            {
                // This reads the Path from config.Spacecraft.EnemyConfiguration;
                // EnemySpacecraftViewConfigurator passes that same Path in as the behaviour.
                o.AddEnemyNavigationModule(config.Spacecraft.EnemyConfiguration.Path, config.Spacecraft);
            }
        }
    }
}
