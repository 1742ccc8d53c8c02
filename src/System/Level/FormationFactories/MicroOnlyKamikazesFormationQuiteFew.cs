/*
 * Same layout as the Few variant: three groups, 0.75 per-kamikaze delays, zero group delays, three
 * spawning areas and speed 5. The difference is that every group holds two kamikazes, six in all.
 */
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class MicroOnlyKamikazesFormationQuiteFew : RepeatingKamikazesBase
    {
        public MicroOnlyKamikazesFormationQuiteFew() :
            base(-1, new RepeatingKamikazesConfig
            {
                InitialDelay = 0,
                GroupSpawnDelay = new float[] {0, 0},
                KamikazeSpawnDelay = new[] {.75f, .75f, .75f},
                KamikazesInGroup = new[] {2, 2, 2},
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
