/*
 * Kamikaze model configurator. It adds a disabled weapons module, puts the object on the Enemies
 * layer, and adds follow-target navigation aimed at the player view and driven by the enemy's
 * rotation speed. It then clears the enemy's Path. EnemySpacecraftViewConfigurator runs this
 * before its pathing step, and that step reads Path from the same configuration object.
 */
using Assets.Scripts.Unity;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Modules;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;
using Assets.Scripts.System.Behaviours;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class KamikazeTypeConfiguratorBase : EnemyTypeConfiguratorBase
    {
        public KamikazeTypeConfiguratorBase() : base(EnemyModel.Kamikaze) { }
        [Inject]
        public WeaponController WeaponController { get; set; }

        [Inject]
        public SpacecraftModuleFactory SpacecraftModuleFactory { get; set; }

        public override void Configure(GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            var weapon = o.AddComponent<WeaponsModuleView>();
            weapon.IsEnabled = false;
            o.layer = LayerMask.NameToLayer("Enemies");
            var followTarget = o.AddComponent<KamikazeFollowTargetNavigationModule>();
            // With no player view, the follow module's Target is left unset.
            if (config.PlayerView != null)
            {
                followTarget.Target = config.PlayerView.transform;
            }
            followTarget.Spacecraft = config.Spacecraft;
            // The object must have at least one child, or GetChild(0) throws.
            followTarget.SpriteObjects = new[] { o.transform.GetChild(0).gameObject };
            // Rotation and its AngularSpeed must both be set; otherwise this line throws.
            followTarget.Torque = config.Spacecraft.EnemyConfiguration.Rotation.AngularSpeed.Value;
            o.AddComponent<DeactivateFollowTargetNavigationModuleBehaviour>();
            config.Spacecraft.EnemyConfiguration.Path = null;
        }
    }
}
