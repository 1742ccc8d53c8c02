/*
 * Runs child spawners one after another in a coroutine, waiting a delay after each, and reports
 * the combined spacecraft of all children. Delays either repeat one interval once per child or
 * come from a list matched by position, with the last entry reused when the list runs short.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class FormationSpawnComposite : IFormationSpawner
    {
        private readonly List<float> _spawnDelays;
        private readonly IEnumerable<IFormationSpawner> _spawners;

        public FormationSpawnComposite(float timeBetweenSpawns, IEnumerable<IFormationSpawner> spawners)
        {
            _spawners = spawners;
            // One entry per child, so every index used in StartSpawn exists; the spawners sequence
            // is enumerated here and again when spawning.
            _spawnDelays = new List<float>();
            foreach (var spawner in _spawners)
            {
                _spawnDelays.Add(timeBetweenSpawns);
            }
        }

        public FormationSpawnComposite(List<float> spawnDelays, IEnumerable<IFormationSpawner> spawners)
        {
            _spawnDelays = spawnDelays;
            _spawners = spawners;
        }

        public ICollection<Spacecraft> GetSpacecrafts()
        {
            return _spawners.SelectMany(s => s.GetSpacecrafts()).ToList();
        }

        public void Spawn()
        {
            Coroutiner.StartCoroutine(StartSpawn());
        }

        private IEnumerator StartSpawn()
        {
            var i = 0;
            foreach (IFormationSpawner spawner in _spawners)
            {
                spawner.Spawn();
                // When the list is shorter than the spawners, the last delay repeats; e.g. delays
                // [1, 2] with four spawners wait 1, 2, 2, 2. An empty list makes LastOrDefault
                // return 0.
                if (i < _spawnDelays.Count)
                {
                    // The wait follows each spawn, so the first child spawns immediately and the
                    // coroutine still waits after the last child.
                    yield return new WaitForSeconds(_spawnDelays[i]);
                    i++;
                }
                else
                {
                    yield return new WaitForSeconds(_spawnDelays.LastOrDefault());
                    i = i + 1;
                }
            }
        }
    }
}
