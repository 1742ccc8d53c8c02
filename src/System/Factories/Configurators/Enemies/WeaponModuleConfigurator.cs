/*
 * Weapons configurator. The base accepts any non-null weapon array, and Configure builds the enemy
 * weapons module view from config.Spacecraft.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class WeaponModuleConfigurator : EnemyBehaviourConfiguratorBase<SpacecraftWeapon[]>
    {
        public override void Configure(SpacecraftWeapon[] behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            o.AddEnemyWeaponsModuleView(config.Spacecraft);
        }
    }
}
