/*
 * Spawns the mother spacecraft, then keeps generating formations as waves while the aggregate
 * spacecraft built over all mothers still has health. At construction every mother's spacecraft is
 * added to a SpacecraftAggregator whose target is a fresh Spacecraft, and that target's Health is
 * polled before each round. Each round takes the next factory and delay from the queues, builds a
 * formation, balances all of its spacecraft and attaches it as a wave. GetSpacecrafts reports only
 * the mothers; generated waves go straight to the wave controller.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Waves;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class RuntimeWhileMotherAliveSpawnComposite : IFormationSpawner
    {
        private readonly Queue<float> _spawnDelays;
        private readonly Queue<FormationFactoryHelpersBase> _spawners;
        private readonly IEnumerable<IFormationSpawner> _motherSpawners;
        private readonly InjectionProxy<WaveController> _waveControllerProxy;
        private readonly LevelGenerationOptions _levelGenerationOptions;
        private readonly FormationAutoConfigOptions _config;
        private readonly FormationFactoryHelpersBase _formationFactory;
        /// <summary>
        /// Not readonly because ConfigureMothers assigns it after construction begins.
        /// </summary>
        private SpacecraftAggregator<Spacecraft, Spacecraft> _motherSpacecraftAggregator;
        /// <summary>
        /// Target of the aggregator; MotherIsAlive reads only its Health.
        /// </summary>
        private Spacecraft _motherAggregatedSpacecraft;

        public RuntimeWhileMotherAliveSpawnComposite(List<float> spawnDelays, IEnumerable<IFormationSpawner> motherSpawners, IEnumerable<FormationFactoryHelpersBase> spawners, LevelGenerationOptions levelGenerationOptions, FormationAutoConfigOptions config, FormationFactoryHelpersBase formationFactory, InjectionProxy<WaveController> waveControllerProxy)
        {
            _motherSpawners = motherSpawners;
            _spawners = new Queue<FormationFactoryHelpersBase>(spawners);
            _spawnDelays = new Queue<float>(spawnDelays);
            _levelGenerationOptions = levelGenerationOptions;
            _config = config;
            _formationFactory = formationFactory;
            _waveControllerProxy = waveControllerProxy;
            // Must follow the _motherSpawners assignment because it reads the mother spawners.
            ConfigureMothers();
        }

        public RuntimeWhileMotherAliveSpawnComposite(float timeBetweenSpawns, IEnumerable<IFormationSpawner> motherSpawners, IEnumerable<FormationFactoryHelpersBase> spawners, LevelGenerationOptions levelGenerationOptions, FormationAutoConfigOptions config, FormationFactoryHelpersBase formationFactory, InjectionProxy<WaveController> waveControllerProxy)
        {
            _motherSpawners = motherSpawners;
            _spawners = new Queue<FormationFactoryHelpersBase>(spawners);
            _spawnDelays = new Queue<float>();
            // One delay per factory; e.g. three factories and an interval of 2 give [2, 2, 2].
            for (int i = 0; i < _spawners.Count; i++)
            {
                _spawnDelays.Enqueue(timeBetweenSpawns);
            }
            _levelGenerationOptions = levelGenerationOptions;
            _config = config;
            _formationFactory = formationFactory;
            _waveControllerProxy = waveControllerProxy;
            ConfigureMothers();
        }

        public ICollection<Spacecraft> GetSpacecrafts()
        {
            return _motherSpawners.SelectMany(s => s.GetSpacecrafts()).ToList();
        }

        public void Spawn()
        {
            Coroutiner.StartCoroutine(StartSpawn());
        }

        private IEnumerator StartSpawn()
        {
            // All mothers spawn at once, with no delay, before the first health check.
            foreach (IFormationSpawner spawner in _motherSpawners)
                spawner.Spawn();
            
            // Checked before every round, so no further formation is built once the aggregate
            // health drops.
            while (MotherIsAlive())
            {
                var toSpawn = _spawners.DequeueEnqueue();
                var delay = _spawnDelays.DequeueEnqueue();

                var spawned = toSpawn.CreateFormation(_levelGenerationOptions, _config);

                foreach (var spacecraft in spawned.GetSpacecrafts())
                    _formationFactory.Balance(_levelGenerationOptions, spacecraft, _config);

                _waveControllerProxy.Proxy.AttachWave(new Wave(spawned));

                yield return new WaitForSeconds(delay);
            }
        }

        private bool MotherIsAlive()
        {
            // Strictly greater than zero: a Health of exactly 0 counts as dead.
            return _motherAggregatedSpacecraft.Health > 0;
        }

        private void ConfigureMothers()
        {
            _motherAggregatedSpacecraft = new Spacecraft();
            _motherSpacecraftAggregator = new SpacecraftAggregator<Spacecraft, Spacecraft>(_motherAggregatedSpacecraft);

            // Reads the mother spawners' spacecraft here at construction, so those spacecraft must
            // already exist before Spawn is called.
            foreach (var spacecraft in _motherSpawners.SelectMany(s => s.GetSpacecrafts()))
                _motherSpacecraftAggregator.Add(spacecraft);
        }
    }
}
