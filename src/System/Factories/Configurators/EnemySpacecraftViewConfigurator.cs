/*
 * Configures an enemy spacecraft. It runs the base setup, names the object, and runs the single
 * type configurator that matches the enemy model. It then freezes rotation, adds off-screen
 * cleanup, and runs the behaviour configurators in a fixed order: path, turret, rotation, carrier,
 * weapons, attraction, damage on contact. Type configurators can change the shared configuration
 * first, as Kamikaze clears Path. Rotation configurators run after the freeze and can release it.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class EnemySpacecraftViewConfigurator : SpacecraftConfiguratorBase<EnemySpacecraftViewConfigOptions>
    {
        [Inject]
        public List<IEnemyTypeConfigurator> EnemyTypeConfigurators { get; set; }

        [Inject]
        public BehaviourConfigurationContainer BehaviourConfigs { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            base.Configure(o, param, config);

            o.gameObject.name = param.Name;

            var configurationBehaviour = config.Spacecraft.EnemyConfiguration;
            var configurationModel = configurationBehaviour.Model;
            // Unknown is treated as Simple only for choosing the type configurator;
            // EnemyConfiguration.Model itself is not changed.
            if (configurationModel == EnemyModel.Unknown)
            {
                configurationModel = EnemyModel.Simple;
            }

            // This checks the stored model, so an Unknown model with the Classic submodel keeps
            // its circle collider.
            if (config.Spacecraft.EnemyConfiguration.Model == EnemyModel.Simple && config.Spacecraft.EnemyConfiguration.SubModel == EnemySubModel.Classic)
            {
                // Object.Destroy takes effect at the end of the frame, so the collider still
                // exists for the rest of this method.
                Object.Destroy(o.GetComponent<CircleCollider2D>());
            }

            // The first configurator with a matching model wins; with no match, type-specific
            // setup is skipped and no error is raised.
            var configurator = EnemyTypeConfigurators.FirstOrDefault(e => e.EnemyModel == configurationModel);
            if (configurator != null)
            {
                configurator.Configure(o, param, config);
            }

            // The freeze comes after the type configurator and before the rotation configurators,
            // which unfreeze when they apply.
            o.SetFreezeRotation(true);
            o.AddComponent<DestroyIfOffScreenAfterXSecondsBehaviour>();

            // if path has valid properties, configure enemy-based navigation module
            // otherwise assume model does this on its own
            BehaviourConfigs.PathingConfigurator.CheckAndConfigure(configurationBehaviour.Path, o, param, config);
            BehaviourConfigs.TurretConfigurator.CheckAndConfigure(configurationBehaviour.Turret, o, param, config);

            // configure stackable rotation behaviours
            BehaviourConfigs.ConfigureRotation(configurationBehaviour.Rotation, o, param, config);

            // configure carrier behaviour
            BehaviourConfigs.ConfigureCarrier(configurationBehaviour.Carrier, o, param, config);

            // add weapons module view and fill spacecraft with weapons
            BehaviourConfigs.WeaponsConfigurator.CheckAndConfigure(configurationBehaviour.Weapons, o, param, config);

            // configure other behaviours
            BehaviourConfigs.AttractionBehaviour.CheckAndConfigure(configurationBehaviour.Attraction, o, param, config);
            BehaviourConfigs.DamageOnContactConfigurator.CheckAndConfigure(configurationBehaviour.DamageOnContact, o, param, config);
        }
    }
}
