/*
 * Tuning constants for level generation: graph layout sizes and arcs, wave spawning ratios, and
 * level thresholds for bosses, merchants, ship unlocks and Jupiter.
 */
namespace Assets.Scripts.System.Models.Levels
{
    public static class LevelGenerationConstants
    {
        public static class Graph
        {
            public const int MainLineBasePoints = 4;
            public const int PointRadius = 30;
            /// <summary>
            /// The mainline size bounds, 160 to 320, differ by exactly MainlineSizeOffset (160),
            /// which is ten MainlineSizeStep increments of 16.
            /// </summary>
            public const int MainlineMinSize = 160;
            public const int MainlineMaxSize = 320;
            public const int MainlineSizeOffset = 160;
            public const int MainlineSizeStep = 16;
            public const int MainlineMaxArc = 180;

            /// <summary>
            /// MainlineMinArc plus MainlineArcOffset is 100 + 80 = 180, equal to MainlineMaxArc.
            /// </summary>
            public const int MainlineMinArc = 100;
            public const int MainlineArcOffset = 80;

            public const int SubGraphMinSize = 160;
            public const int SubGraphMaxSize = 320;
            public const int SubGraphArc = 90;

            public const int SubGraphMaxLevels = 5;
            public const int SubGraphMaxPointsOnLevel = 5;
        }

        public static class Waves
        {
            /// <summary>
            /// Both wave values are fractions on a 0 to 1 scale.
            /// </summary>
            public const float TotalRamAcceptablePercentage = 0.9f;
            public const float DistinctShipsProbability = 0.1f; // 10% chance for spawning a wave with distinct ships
        }

        public const int MaxNrOfBosses = 10;
        public const int MinLevelForBoss = 3;
        public const int MinLevelForUnlockSpacecraftLevel = 2;


        public const int MerchantStep = 3;
        public const int MinLevelForMerchant = 2;

        public const int JupiterMinLevel = 3;
        /// <summary>
        /// Stored as 40, so it reads as a percentage rather than a 0 to 1 fraction like the Waves
        /// values.
        /// </summary>
        public const float JupiterProbabilty = 40;
    }
}
