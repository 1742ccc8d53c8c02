/*
 * Configures repeating kamikaze groups at speed 6 with no initial delay, mostly from the right
 * side and finishing with the upper-right and lower-right sides.
 */
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class OnlyKamikazesFromRightFormationEasy : RepeatingKamikazesBase
    {
        /// <summary>
        /// Five groups of 10, 10, 13, 8 and 8 give 49 kamikazes; GroupSpawnDelay has four entries,
        /// the last being 0.
        /// </summary>
        public OnlyKamikazesFromRightFormationEasy()
            : base(2, new RepeatingKamikazesConfig
                {
                    InitialDelay = 0f,
                    GroupSpawnDelay = new[] { 2.5f, 2.5f, 2.5f,0f },
                    KamikazeSpawnDelay = new[] { 0.7f, 0.7f, 0.6f, 0.5f,0.5f },
                    KamikazesInGroup = new[] { 10, 10, 13,8,8 },
                    SpawningArea = new[] { SpawningAreas.RightSide, SpawningAreas.RightSide, SpawningAreas.RightSide, SpawningAreas.UpperRightSide, SpawningAreas.LowerRightSide},
                    KamikazeSpeed = 6
                })
        {
        }
    }
}
