/*
 * Keeps creating formations while a condition holds. Each round takes the next delay and factory
 * from its queues, builds a formation, balances each of its spacecraft and attaches it as a new
 * wave, then waits. To callers it reports only a mock spacecraft, and when the condition turns
 * false that mock is reported destroyed to the wave controller. Subclasses can hook OnSpawnStart
 * and replace SpawnDelays.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Waves;
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class RuntimeConditionalSpawnComposite : IFormationSpawner
    {
        /// <summary>
        /// Protected and not readonly so a subclass can swap the whole queue; the coroutine reads
        /// this field each round, so a swap applies from the next delay drawn.
        /// </summary>
        protected Queue<float> SpawnDelays;
        private readonly Func<bool> _condition;
        private readonly Queue<FormationFactoryHelpersBase> _spawners;
        private readonly InjectionProxy<WaveController> _waveControllerProxy;
        private readonly LevelGenerationOptions _levelGenerationOptions;
        private readonly FormationAutoConfigOptions _config;
        private readonly FormationFactoryHelpersBase _formationFactory;
        /// <summary>
        /// Stands in for the generated waves in GetSpacecrafts, since those do not exist until the
        /// coroutine runs.
        /// </summary>
        private readonly IFormationSpawner _mockSpawner;

        public RuntimeConditionalSpawnComposite(List<float> spawnDelays, Func<bool> condition, IEnumerable<FormationFactoryHelpersBase> spawners, LevelGenerationOptions levelGenerationOptions, FormationAutoConfigOptions config, FormationFactoryHelpersBase formationFactory, InjectionProxy<WaveController> waveControllerProxy, Spacecraft mockSpacecraft = null)
        { 
            _condition = condition;
            _spawners = new Queue<FormationFactoryHelpersBase>(spawners);
            _waveControllerProxy = waveControllerProxy;
            _levelGenerationOptions = levelGenerationOptions;
            _config = config;
            _formationFactory = formationFactory;
            SpawnDelays = new Queue<float>(spawnDelays);
            if (mockSpacecraft == null)
                _mockSpawner = new MockFormationSpawner();
            else
                _mockSpawner = new MockFormationSpawner(mockSpacecraft);
        }

        public ICollection<Spacecraft> GetSpacecrafts()
        {
            return _mockSpawner.GetSpacecrafts();
        }

        public void Spawn()
        {
            OnSpawnStart();
            Coroutiner.StartCoroutine(StartSpawn());
        }

        protected virtual void OnSpawnStart()
        {
        }

        private IEnumerator StartSpawn()
        {
            // Checked before every round, including the first; if it is false at the start, no
            // formation is built and the mock is reported destroyed straight away.
            while (_condition())
            {
                // The delay and the factory are drawn together, one of each per round.
                var delay = SpawnDelays.DequeueEnqueue();
                var toSpawn = _spawners.DequeueEnqueue();

                var spawned = toSpawn.CreateFormation(_levelGenerationOptions, _config);

                // Every spacecraft is balanced with the shared options before the wave is
                // attached.
                foreach (var spacecraft in spawned.GetSpacecrafts())
                    _formationFactory.Balance(_levelGenerationOptions, spacecraft, _config);

                _waveControllerProxy.Proxy.AttachWave(new Wave(spawned));

                // The wait comes after attaching, so the first formation appears as soon as the
                // coroutine starts.
                yield return new WaitForSeconds(delay);
            }

            // Runs once after the loop ends; reporting the mock destroyed with the true flag is
            // how this composite signals the wave controller that it has finished.
            foreach (var spacecraft in _mockSpawner.GetSpacecrafts())
            {
                _waveControllerProxy.Proxy.SpacecraftDestroyed(spacecraft, true);
            }

        }
    }
}
