/*
 * Spawns a boss built from Babushka parts. A mock spacecraft standing for the boss is logged, and
 * only the starting babushkas are handed to SpawnController. GetSpacecrafts reports every babushka
 * plus the mock, so the reported set also holds babushkas this spawner never spawns itself.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using System.Collections.Generic;
using System.Linq;
using strange.framework.impl;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class BabushkaSpawner : FormationSpawnerBase
    {
        /// <summary>
        /// Subset that Spawn actually spawns; _allBabushkas is only used for reporting.
        /// </summary>
        private readonly List<Babushka> _startingBabushkas;
        private readonly List<Babushka> _allBabushkas;
        private readonly Spacecraft _bossMockSpacecraft;

        public BabushkaSpawner(List<Babushka> startingBabushkas, Spacecraft bossMockSpacecraft, List<Babushka> allBabushkas)
        {
            _startingBabushkas = startingBabushkas;
            _allBabushkas = allBabushkas;
            _bossMockSpacecraft = bossMockSpacecraft;
        }

        public override ICollection<Spacecraft> GetSpacecrafts()
        {
            // Casts every babushka to Spacecraft and appends the mock last.
            var result = _allBabushkas.Cast<Spacecraft>().ToList();
            result.Add(_bossMockSpacecraft);
            return result.ToArray();
        }

        public override void Spawn()
        {
            // The mock is only logged as spawned and is never passed to SpawnController.
            Log.Instance.SpacecraftSpawn(_bossMockSpacecraft);
            foreach (var babushka in _startingBabushkas)
                SpawnController.SpawnBabuhska(babushka);
        }
    }
}
