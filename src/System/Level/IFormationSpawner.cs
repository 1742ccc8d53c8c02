/*
 * Spawns a formation and lists its spacecraft through GetSpacecrafts.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level
{
    public interface IFormationSpawner
    {
        ICollection<Spacecraft> GetSpacecrafts();
        void Spawn();
    }
}
