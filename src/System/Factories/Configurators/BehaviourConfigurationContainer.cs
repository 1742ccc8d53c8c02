/*
 * Bundles the injected enemy behaviour configurators so configurator classes can reach all of them
 * through one injected object. Generic properties are keyed by the behaviour data they consume,
 * such as a Path, a turret behaviour or an array of spacecraft weapons. Its two methods offer the
 * same behaviour, object, creator parameters and options to each concrete configurator in turn
 * through EnemyConfiguratorHelpers.CheckAndConfigure.
 */
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using strange.extensions.context.api;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class BehaviourConfigurationContainer
    {
        [Inject]
        public IEnemyBehaviourConfigurator<Path> PathingConfigurator { get; set; }

        [Inject]
        public IEnemyBehaviourConfigurator<TurretBehaviour> TurretConfigurator { get; set; }

        [Inject]
        public IEnemyBehaviourConfigurator<SpacecraftWeapon[]> WeaponsConfigurator { get; set; }

        [Inject]
        public IEnemyBehaviourConfigurator<AttractionBehaviour> AttractionBehaviour { get; set; }

        [Inject]
        public IEnemyBehaviourConfigurator<DamageOnContactBehaviour> DamageOnContactConfigurator { get; set; }

        [Inject]
        public SweepingRotationBehaviourConfigurator SweepingRotationBehaviourConfigurator { get; set; }

        [Inject]
        public LookAtRotationBehaviourConfigurator LookAtRotationBehaviourConfigurator { get; set; }

        [Inject]
        public LinearRotatingBehaviourConfigurator LinearRotatingBehaviourConfigurator { get; set; }

        [Inject]
        public TimedCarrierBehaviourConfigurator TimedCarrierBehaviourConfigurator { get; set; }

        [Inject]
        public ExplodingCarrierBehaviourConfigurator ExplodingCarrierBehaviourConfigurator { get; set; }

        /// <summary>
        /// All three rotation configurators are offered the same rotation behaviour, in this fixed
        /// order: sweeping, look-at, then linear.
        /// </summary>
        public void ConfigureRotation(RotationBehaviour rotation, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            EnemyConfiguratorHelpers.CheckAndConfigure(SweepingRotationBehaviourConfigurator, rotation, o, param, config);
            EnemyConfiguratorHelpers.CheckAndConfigure(LookAtRotationBehaviourConfigurator, rotation, o, param, config);
            EnemyConfiguratorHelpers.CheckAndConfigure(LinearRotatingBehaviourConfigurator, rotation, o, param, config);
        }

        /// <summary>
        /// The timed carrier configurator is offered the carrier behaviour before the exploding
        /// one.
        /// </summary>
        public void ConfigureCarrier(CarrierBehaviour carrier, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            EnemyConfiguratorHelpers.CheckAndConfigure(TimedCarrierBehaviourConfigurator, carrier, o, param, config);
            EnemyConfiguratorHelpers.CheckAndConfigure(ExplodingCarrierBehaviourConfigurator, carrier, o, param, config);
        }

    }
}
