/*
 * Carrier configurator for enemies that release spacecraft when they explode. It adds an
 * ExplodingCarrierModule and preloads its ModelList with new spacecraft built from the behaviour's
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
    public class ExplodingCarrierBehaviourConfigurator : IEnemyBehaviourConfigurator<CarrierBehaviour>
    {
        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        public bool CanConfigure(CarrierBehaviour behaviour)
        {
            const bool trueBool = true;

            // This also accepts carriers that have both AlsoOnExplode true and a SpawningInterval,
            // which the timed configurator accepts as well.
            return behaviour != null && (behaviour.AlsoOnExplode == trueBool || behaviour.SpawningInterval == null);
        }

        public void Configure(CarrierBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config) 
        {
            var module = o.AddComponent<ExplodingCarrierModule>();
            module.Initialize(config.Spacecraft);

            // With a Count of 0 nothing is added. With Count 5 and types [A, B], the list becomes
            // A, B, A, B, A. An empty SpacecraftTypes with a positive Count throws
            // DivideByZeroException in the modulo.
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
