/*
 * Spawner for a single Homunculus, passed to SpawnController.SpawnHomunculus when spawned;
 * reporting comes from CustomSpawner.
 */
using Assets.Scripts.System.Models.Bosses;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class HomunculusSpawner : CustomSpawner<Homunculus>
    {
        public HomunculusSpawner(Homunculus spacecraft) : base(spacecraft) { }

        public override void Spawn()
        {
            SpawnController.SpawnHomunculus(Spacecraft);
        }
    }
}
