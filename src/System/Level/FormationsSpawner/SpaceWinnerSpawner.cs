/*
 * Spawns a SpaceWinner at the starting point of its path, and reports it together with every part
 * of every worm.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using System.Collections.Generic;
using System.Linq;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class SpaceWinnerSpawner : FormationSpawnerBase
    {
        private readonly SpaceWinner _winner;
        public SpaceWinnerSpawner(SpaceWinner winner)
        {
            _winner = winner;
        }

        public override ICollection<Spacecraft> GetSpacecrafts()
        {
            // Each worm is cast to a sequence of parts and flattened; Union drops duplicates, so
            // any spacecraft that appears twice is reported once.
            return (new[] { (Spacecraft)_winner }.Union(_winner.Worms.SelectMany(w => (IEnumerable<SpaceWinnerPart>)w).Cast<Spacecraft>())).ToList();
        }

        public override void Spawn()
        {
            // Only the winner is passed to SpawnController; its worm parts are reported but not
            // spawned here.
            SpawnController.SpawnSpaceWinner(_winner, _winner.EnemyConfiguration.Path.StartingPoint);
        }
    }
}
