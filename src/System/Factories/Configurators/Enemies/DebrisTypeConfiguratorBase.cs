/*
 * Debris configurator, registered for EnemyModel.Debris. It adds a LinearPathingBehaviour that
 * moves along the configured PerpendicularTo direction.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class DebrisTypeConfiguratorBase : EnemyTypeConfiguratorBase
    {
        public DebrisTypeConfiguratorBase() : base(EnemyModel.Debris) { }

        [Inject]
        public BehaviourConfigurationContainer BehaviourConfigurationContainer { get; set; }

        public override void Configure(GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            var behaviour = o.AddComponent<LinearPathingBehaviour>();

            // The direction is passed through as configured, without normalising.
            Vector2 moveDirection = config.Spacecraft.EnemyConfiguration.PerpendicularTo;
            // A speed of exactly zero counts as unset and is replaced by a random negative speed
            // between -2 and -3.
            float speed = config.Spacecraft.Speed != 0 ? config.Spacecraft.Speed : Random.Range(-2f, -3f);

            behaviour.Initialize(speed, moveDirection);
        }
    }
}
