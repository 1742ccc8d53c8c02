/*
 * A wave is the list of spacecraft that a formation spawner reports, read once at construction,
 * plus the spawner itself so that Spawn can delegate to it. HasBoss and GetBosses pick out craft
 * whose Type is Boss; GetBosses is lazy and reflects the list at the time it is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Models.Waves
{
    public class Wave : List<Spacecraft.Spacecraft>
    {
        public Wave(IFormationSpawner spawner) : base(spawner.GetSpacecrafts())
        {
            Spawner = spawner;
        }

        public IFormationSpawner Spawner { get; set; }        

        public void Spawn()
        {
            Spawner.Spawn();
        }

        public bool HasBoss()
        {
            return this.Any(spacecraft => spacecraft.Type == SpacecraftType.Boss);
        }

        public IEnumerable<Spacecraft.Spacecraft> GetBosses()
        {
            return this.Where(spacecraft => spacecraft.Type == SpacecraftType.Boss);
        }
    }
}
