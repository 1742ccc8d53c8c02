/*
 * Spawner for a single Gilgamesh, passed to SpawnController.SpawnGilgamesh when spawned; reporting
 * comes from CustomSpawner.
 */
using Assets.Scripts.System.Models.Bosses;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class GilgameshSpawner : CustomSpawner<Gilgamesh>
    {
        public GilgameshSpawner(Gilgamesh spacecraft) : base(spacecraft) { }

        public override void Spawn()
        {
            SpawnController.SpawnGilgamesh(Spacecraft);
        }
    }
}
