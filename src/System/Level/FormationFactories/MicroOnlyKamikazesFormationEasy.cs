/*
 * Configures one group of three kamikazes at speed 6, all from the single LowerLeftSide area. They
 * are spaced by a 0.75 per-kamikaze delay, with no initial or group delay.
 */
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class MicroOnlyKamikazesFormationEasy : RepeatingKamikazesBase
    {
        public MicroOnlyKamikazesFormationEasy() :
            base(-1, new RepeatingKamikazesConfig
            {
                InitialDelay = 0,
                GroupSpawnDelay = new float[] { 0 },
                KamikazeSpawnDelay = new float[] { .75f },
                KamikazesInGroup = new[] { 3 },
                SpawningArea = new SpawningAreas[]
                {
                    SpawningAreas.LowerLeftSide,
                },
                KamikazeSpeed = 6
            })
        {
        }
    }
}
