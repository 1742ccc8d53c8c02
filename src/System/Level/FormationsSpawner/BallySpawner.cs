/*
 * Wraps one Bally, reporting it as its only spacecraft and passing it to SpawnController when
 * spawned.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class BallySpawner : FormationSpawnerBase
    {
        private readonly Bally _bally;
        public BallySpawner(Bally bally)
        {
            _bally = bally;
        }

        public override ICollection<Spacecraft> GetSpacecrafts()
        {
            // A new one-element array is built on each call.
            return new[] { _bally };
        }

        public override void Spawn()
        {
            SpawnController.SpawnBally(_bally);
        }
    }
}
