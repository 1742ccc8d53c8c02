/*
 * Maps a level number to a boss difficulty and asks the boss factory for the matching variant. A
 * fixed table covers the early levels, and later levels all use VeryHard. Medium is reached
 * through the switch's default branch.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public static class BossFormationHelpers
    {
        /// <summary>
        /// Indexed by level: 0–4 VeryEasy, 5–6 Easy, 7–8 Medium, 9–10 Hard, 11–13 VeryHard.
        /// </summary>
        private static readonly BossDifficulty[] DifficultyLevels = new[]
        {
            // First five are Very Easy
            BossDifficulty.VeryEasy,
            BossDifficulty.VeryEasy,
            BossDifficulty.VeryEasy,
            BossDifficulty.VeryEasy,
            BossDifficulty.VeryEasy,

            BossDifficulty.Easy,
            BossDifficulty.Easy,

            BossDifficulty.Medium,
            BossDifficulty.Medium,

            BossDifficulty.Hard,
            BossDifficulty.Hard,

            BossDifficulty.VeryHard,
            BossDifficulty.VeryHard,
            BossDifficulty.VeryHard,
        };

        private static IFormationSpawner GenerateBossData(this IBossFormationFactory bossFormationFactory, int level, LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // Levels past the table's 14 entries use VeryHard; for example, level 6 gives Easy and
            // level 20 gives VeryHard. A negative level passes the length check and then fails on
            // the array index.
            var nextLevelBossId = level < DifficultyLevels.Length ? (int)DifficultyLevels[level] : (int)BossDifficulty.VeryHard;

            switch ((BossDifficulty)nextLevelBossId)
            {
                case BossDifficulty.VeryEasy:
                    return bossFormationFactory.GenerateVeryEasy(options, config);
                case BossDifficulty.Easy:
                    return bossFormationFactory.GenerateEasy(options, config);
                case BossDifficulty.Hard:
                    return bossFormationFactory.GenerateHard(options, config);
                case BossDifficulty.VeryHard:
                    return bossFormationFactory.GenerateVeryHard(options, config);
                // Medium and any other enum value end up here.
                default:
                    return bossFormationFactory.GenerateMedium(options, config);
            }
        }

        public static IFormationSpawner GenerateBossData(this IBossFormationFactory bossFormationFactory, LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // options must not be null, since its Level is read before the call.
            return GenerateBossData(bossFormationFactory, options.Level, options, config);
        }

        public static IFormationSpawner GenerateBossData(this IBossFormationFactory bossFormationFactory, int level)
        {
            // Passes null options and config, so the chosen Generate method receives nulls.
            return GenerateBossData(bossFormationFactory, level, null, null);
        }
    }
}
