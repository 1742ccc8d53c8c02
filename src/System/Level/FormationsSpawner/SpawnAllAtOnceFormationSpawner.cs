/*
 * Spawns a fixed set of enemy spacecraft in order through a coroutine, waiting before each one for
 * the interval at the same index. Constructors either take explicit intervals or build them from
 * one interval, with the first ship waiting zero.
 */
using Assets.Scripts.System.Models.Spacecraft;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.System.Helpers;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class SpawnAllAtOnceFormationSpawner : FormationSpawnerBase
    {
        private readonly Spacecraft[] _spacecrafts;
        /// <summary>
        /// Initialised so the single-interval constructor can append to it; the array constructor
        /// replaces it.
        /// </summary>
        private readonly List<float> _spawnIntervals = new List<float>();

        public SpawnAllAtOnceFormationSpawner(float[] spawnIntervals, params Spacecraft[] spacecrafts)
        {
            // SpawnShips reads one interval per spacecraft, so this array needs at least as many
            // entries as there are spacecraft.
            _spawnIntervals = spawnIntervals.ToList();
            _spacecrafts = spacecrafts;
        }

        public SpawnAllAtOnceFormationSpawner(float spawnInterval = 0, params Spacecraft[] spacecrafts)
        {
            // The first ship always gets 0; e.g. three ships with an interval of 0.5 give [0, 0.5,
            // 0.5]. With no ships the list is just [0] and goes unused.
            _spawnIntervals.Add(0);
            for (int i = 1; i < spacecrafts.Length; i++)
                _spawnIntervals.Add(spawnInterval);
            _spacecrafts = spacecrafts;
        }

        public SpawnAllAtOnceFormationSpawner(IEnumerable<Spacecraft> spacecrafts, float spawnInterval = 0) : this(spawnInterval, spacecrafts.ToArray())
        {  
        }

        public SpawnAllAtOnceFormationSpawner(IEnumerable<Spacecraft> spacecrafts, IEnumerable<float> spawnIntervals): this(spawnIntervals.ToArray(),spacecrafts.ToArray())
        {
        }

        public override ICollection<Spacecraft> GetSpacecrafts()
        {
            // Returns the stored array itself.
            return _spacecrafts;
        }

        public override void Spawn()
        {
            Coroutiner.StartCoroutine(SpawnShips());
        }        

        public IEnumerator SpawnShips()
        {
            for (int i = 0; i < _spacecrafts.Length; i++)
            {
                // A zero interval skips the wait, so consecutive zero-interval ships spawn in the
                // same frame; otherwise the wait comes before the spawn, not after.
                if (_spawnIntervals[i] != 0)
                {
                    yield return new WaitForSeconds(_spawnIntervals[i]);
                }                
                SpawnController.SpawnEnemy(_spacecrafts[i]);
            }
        }
    }
}
