/*
 * Adds UpdateDelay, which replaces the whole set of delays with one value for the rounds that
 * follow.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Models.Spacecraft;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class RuntimeConditionalUpdatedDelaysSpawnComposite : RuntimeConditionalSpawnComposite
    {
        public RuntimeConditionalUpdatedDelaysSpawnComposite(List<float> spawnDelays, Func<bool> condition, IEnumerable<FormationFactoryHelpersBase> spawners, LevelGenerationOptions levelGenerationOptions, FormationAutoConfigOptions config, FormationFactoryHelpersBase formationFactory, InjectionProxy<WaveController> waveControllerProxy, Spacecraft mockSpacecraft = null) : base(spawnDelays, condition, spawners, levelGenerationOptions, config, formationFactory, waveControllerProxy, mockSpacecraft)
        {
        }

        /// <summary>
        /// Replaces the queue instead of editing it, dropping earlier delays; e.g. delays [1, 3]
        /// followed by UpdateDelay(0.5) make every later round wait 0.5, while a wait already
        /// running keeps its old length.
        /// </summary>
        public void UpdateDelay(float newDelay)
        {
            var updatedDelays = new List<float> { newDelay };
            SpawnDelays = new Queue<float>(updatedDelays);
        }
    }
}
