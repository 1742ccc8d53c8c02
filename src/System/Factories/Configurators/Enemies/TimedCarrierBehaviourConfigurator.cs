/*
 * Carrier configurator for enemies that release spacecraft on a timer. It adds a
 * TimedCarrierModule and preloads its ModelList with new spacecraft built from the behaviour's
 * type list.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Modules.Spawn;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class TimedCarrierBehaviourConfigurator : IEnemyBehaviourConfigurator<CarrierBehaviour>
    {
        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        public bool CanConfigure(CarrierBehaviour behaviour)
        {
            // Any carrier with a SpawningInterval qualifies; with AlsoOnExplode also true, the
            // exploding configurator accepts it too.
            return behaviour != null && behaviour.SpawningInterval != null;
        }

        public void Configure(CarrierBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config) 
        {
            var module = o.AddComponent<TimedCarrierModule>();
            module.Initialize(config.Spacecraft);

            // Types are used in a cycle, so Count 3 with types [A, B] gives A, B, A; an empty type
            // list with a positive Count throws DivideByZeroException.
            for (int i = 0; i < behaviour.Count; i++)
            {
                var index = i % behaviour.SpacecraftTypes.Length;
                var wrapper = SpacecraftController.GetNewSpacecraft(behaviour.SpacecraftTypes[index]);
                module.ModelList.Add(wrapper);
            }
        }
        public bool HasConflicts(CarrierBehaviour behaviour)
        {
            return false;
        }
    }
}
