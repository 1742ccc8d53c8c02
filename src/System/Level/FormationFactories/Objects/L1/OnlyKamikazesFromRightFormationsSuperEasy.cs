/*
 * Configures repeating kamikaze groups from the right side at speed 5, with no initial delay.
 */
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class OnlyKamikazesFromRightFormationsSuperEasy : RepeatingKamikazesBase
    {
        /// <summary>
        /// The four groups hold 7, 7, 10 and 10 kamikazes, 34 in all; the per-group arrays have
        /// four entries each, while GroupSpawnDelay has three.
        /// </summary>
        public OnlyKamikazesFromRightFormationsSuperEasy()
            : base(1, new RepeatingKamikazesConfig
                {
                    InitialDelay = 0f,
                    GroupSpawnDelay = new[] { 2.5f, 2.5f, 2.5f} ,
                    KamikazeSpawnDelay = new[] { 0.6f , 0.6f, 0.5f, 0.4f },
                    KamikazesInGroup = new[] { 7, 7, 10, 10 },
                    SpawningArea = new [] {SpawningAreas.RightSide, SpawningAreas.RightSide, SpawningAreas.RightSide, SpawningAreas.RightSide },
                    KamikazeSpeed = 5
                })
        {
        }
    }
}
