/*
 * Configures four kamikazes split into groups of 2, 1 and 1, at speed 5. There are three 0.75
 * per-kamikaze delays and three spawning areas. GroupSpawnDelay holds two zeros, one fewer than
 * the number of groups.
 */
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class MicroOnlyKamikazesFormationFew : RepeatingKamikazesBase
    {
        public MicroOnlyKamikazesFormationFew() :
            base(-1, new RepeatingKamikazesConfig
            {
                InitialDelay = 0,
                GroupSpawnDelay = new float[] {0, 0},
                KamikazeSpawnDelay = new[] {.75f, .75f, .75f},
                KamikazesInGroup = new[] {2, 1, 1},
                SpawningArea = new[]
                {
                    SpawningAreas.LeftSide,
                    SpawningAreas.LowerRightSide,
                    SpawningAreas.UpperRightSide
                },
                KamikazeSpeed = 5
            })
        {
        }
    }
}
