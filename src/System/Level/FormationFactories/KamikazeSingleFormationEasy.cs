/*
 * Sets up the easiest repeating-kamikaze formation: a single group holding one kamikaze at speed
 * 5. It has no initial, group or per-kamikaze delay, and its four candidate spawning areas cover
 * the right, left, upper and lower sides.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class KamikazeSingleFormationEasy : RepeatingKamikazesBase
    {
        public KamikazeSingleFormationEasy() :
            base(-1, new RepeatingKamikazesConfig
            {
                InitialDelay = 0,
                GroupSpawnDelay = new float[] {0},
                KamikazeSpawnDelay = new float[] {0},
                KamikazesInGroup = new[] {1},
                SpawningArea = new[]
                {
                    SpawningAreas.RightSide, SpawningAreas.LeftSide, SpawningAreas.WideUpperSide,
                    SpawningAreas.WideLowerSide
                },
                KamikazeSpeed = 5
            })
        {
        }
    }
}
