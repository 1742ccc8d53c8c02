/*
 * Wave-generation data and lookups. WaveConfiguration bundles a level's spawners, its minimum
 * ships on screen, the maximum time between waves and the level data. WaveGenConfiguration builds
 * two fixed tables in its constructor. GetLevelDifficultyInterval picks the scale whose
 * relative-power range holds the given power and offsets the level by that scale's amplifiers.
 * GetNrOfWaves looks up how many waves a level has.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.Model
{
    using global::System;
    using Assets.Scripts.System.Models.Levels;
    using Assets.Scripts.System.Models.Spacecraft;
    using UnityEngine;

    public class WaveConfiguration
    {
        public List<IFormationSpawner> Waves { get; set; }
        public uint MinimumShipsOnScreen { get; set; }
        public TimeSpan MaximumTimeBetweenWaves { get; set; }
        public LevelGenerationOptions LevelGenerationOptions { get; set; }
        public LevelDetails LevelDetails { get; set; }
    }

    public class LevelDifficultyScale
    {
        public Interval SpacecraftRelativePowerInterval { get; set; }
        public int MinAmplifier { get; set; }
        public int MaxAmplifier { get; set; }
    }

    public class LevelWave
    {
        public int Level { get; set; }
        public int NrOfWaves { get; set; }
    }

    public class WaveGenConfiguration
    {
        /// <summary>
        /// Scales are checked in order and the first closed range containing the power wins, so a
        /// shared boundary such as 1 resolves to the lower scale.
        /// </summary>
        private readonly List<LevelDifficultyScale> _difficultyScales;
        /// <summary>
        /// Waves per level for levels 0-13; any other level uses the fallback in GetNrOfWaves.
        /// </summary>
        private readonly List<LevelWave> _levelWaves;

        public WaveGenConfiguration()
        {
            _difficultyScales = new List<LevelDifficultyScale>(new[]
            {
                new LevelDifficultyScale
                {
                    SpacecraftRelativePowerInterval = new Interval{ Start = 0, End= 1 },
                    MinAmplifier = -2,
                    MaxAmplifier = 0,
                },
                new LevelDifficultyScale
                {
                    SpacecraftRelativePowerInterval = new Interval{ Start = 1, End= 2 },
                    MinAmplifier = -1,
                    MaxAmplifier = 1
                },
                new LevelDifficultyScale
                {
                    SpacecraftRelativePowerInterval = new Interval{ Start = 2, End= 3 },
                    MinAmplifier = -1,
                    MaxAmplifier = 2
                },
                new LevelDifficultyScale
                {
                    SpacecraftRelativePowerInterval = new Interval{ Start = 3, End= 4 },
                    MinAmplifier = 0,
                    MaxAmplifier = 3
                }
            });

            _levelWaves = new List<LevelWave>(new[]
            {
                new LevelWave { Level = 0, NrOfWaves = 2},
                new LevelWave { Level = 1, NrOfWaves = 2},
                new LevelWave { Level = 2, NrOfWaves = 3},
                new LevelWave { Level = 3, NrOfWaves = 4},
                new LevelWave { Level = 4, NrOfWaves = 5},
                new LevelWave { Level = 5, NrOfWaves = 5},
                new LevelWave { Level = 6, NrOfWaves = 5},
                new LevelWave { Level = 7, NrOfWaves = 5},
                new LevelWave { Level = 8, NrOfWaves = 5},
                new LevelWave { Level = 9, NrOfWaves = 5},
                new LevelWave { Level = 10, NrOfWaves = 6},
                new LevelWave { Level = 11, NrOfWaves = 6},
                new LevelWave { Level = 12, NrOfWaves = 6},
                new LevelWave { Level = 13, NrOfWaves = 6}
            });
        }

        public Interval GetLevelDifficultyInterval(int level, float relativePower)
        {
            foreach (var difficultyScale in _difficultyScales)
            {
                // Both ends are inclusive; a power below 0 or above 4 matches no scale.
                if (relativePower >= difficultyScale.SpacecraftRelativePowerInterval.Start &&
                    relativePower <= difficultyScale.SpacecraftRelativePowerInterval.End)
                {
                    // Level 1 skips the floor of 2, so with power 0.5 it yields -1 to 1.
                    if (level == 1)
                        return new Interval { Start = level + difficultyScale.MinAmplifier, End = level + difficultyScale.MaxAmplifier };

                    // Start is floored at 2 but End is not: level 5 with power 1.5 gives 4 to 6,
                    // and level 2 with power 0.5 gives max(0, 2) = 2 to 2.
                    return new Interval { Start = Mathf.Max(level + difficultyScale.MinAmplifier, 2), End = level + difficultyScale.MaxAmplifier };
                }
            }
            // When no scale matches, the result is the wide 0 to 999999 interval, whatever the
            // level.
            return new Interval { Start = 0, End = 999999 };
        }

        public int GetNrOfWaves(int level)
        {
            // The first entry with a matching Level wins; a level not in the table, such as 14 or
            // -1, gets a new LevelWave with 2 waves.
            var levelWave = _levelWaves.FirstOrDefault(l => l.Level == level) ?? new LevelWave { NrOfWaves = 2 };
            return levelWave.NrOfWaves;
        }
    }

}
