/*
 * Builds a run of kamikaze groups from parallel arrays in RepeatingKamikazesConfig and returns one
 * spawner holding every ship plus a matching delay list. Each group index selects a ship count, a
 * spawning area, a per-ship spawn delay and, except for the last group, a pause before the next
 * group. The concrete subclasses below only supply preset configurations with a minimum level of
 * -1.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// Arrays are indexed by group. KamikazeSpawnDelay and SpawningArea need at least as many
    /// entries as KamikazesInGroup, and GroupSpawnDelay needs one fewer, because the last group
    /// adds no group pause. A KamikazeSpeed of 0 keeps each enemy's own speed.
    /// </summary>
    public class RepeatingKamikazesConfig : FormationConfiguration
    {
        public float[] GroupSpawnDelay { get; set; }
        public float[] KamikazeSpawnDelay { get; set; }
        public float InitialDelay { get; set; }
        public int[] KamikazesInGroup { get; set; }
        public SpawningAreas[] SpawningArea { get; set; }
        public float KamikazeSpeed { get; set; }
    }

    public class RepeatingKamikazesBase : FormationFactoryBase<RepeatingKamikazesConfig>
    {
        protected RepeatingKamikazesBase(int minLevel, RepeatingKamikazesConfig config) : base(minLevel)
        {
            Configuration = config;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spacecrafts = new List<Spacecraft>();
            // The number of groups comes only from KamikazesInGroup; extra entries in the other
            // arrays are ignored.
            int amountOfGroups = Configuration.KamikazesInGroup.Length;

            // The list starts with the initial delay, so the first ship gets it. The loop then
            // keeps one delay entry per ship.
            var delays = new List<float> { Configuration.InitialDelay };
            for (int group = 0; group < amountOfGroups; group++)
            {
                var enemySpacecrafts = GetEnemies(options, EnemyModel.Kamikaze, EnemySubModel.None, Configuration.KamikazesInGroup[group]);
                foreach (var enemy in enemySpacecrafts)
                {
                    // Adds one in-group delay per ship; the surplus one is removed after the loop.
                    delays.Add(Configuration.KamikazeSpawnDelay[group]);
                    // Each ship gets a MockPath built from its group's spawning area.
                    enemy.EnemyConfiguration.Path = new MockPath(Configuration.SpawningArea[group]);
                    if (Configuration.KamikazeSpeed != 0)
                    {
                        enemy.Speed = Configuration.KamikazeSpeed;
                    }
                }
                spacecrafts.AddRange(enemySpacecrafts);

                // Drops the last in-group delay because the following entry is the group pause, or
                // nothing for the last group. Trace for OnlyKamikazesFormationVeryEasyLong: [1,
                // 0.7, 0.7, 5, 0.7, 0.7, 5, 0.7, 0.7], which is nine delays for nine ships. If a
                // group yields no ships, this instead removes the previous group pause or the
                // initial delay.
                delays.RemoveAt(delays.Count - 1);
                if (group < amountOfGroups - 1)
                {
                    delays.Add(Configuration.GroupSpawnDelay[group]);
                }
            }

            return new SpawnAllAtOnceFormationSpawner(spacecrafts, delays);
        }
    }

    public class OnlyKamikazesFormationVeryEasyLong : RepeatingKamikazesBase
    {
        public OnlyKamikazesFormationVeryEasyLong() : base(-1, new RepeatingKamikazesConfig()
        {
            InitialDelay = 1f,
            GroupSpawnDelay = new float[] { 5, 5 },
            KamikazeSpawnDelay = new float[] { 0.7f, 0.7f, 0.7f },
            KamikazesInGroup = new int[] { 3, 3, 3 },
            SpawningArea = new SpawningAreas[] { SpawningAreas.RightSide, SpawningAreas.UpperRightSide, SpawningAreas.LowerRightSide },
            KamikazeSpeed = 5f
        })
        {
        }
    }

    public class OnlyKamikazesFormationEasyLong : RepeatingKamikazesBase
    {
        public OnlyKamikazesFormationEasyLong() : base(-1, new RepeatingKamikazesConfig()
        {
            InitialDelay = 1f,
            GroupSpawnDelay = new float[] { 5, 5 },
            KamikazeSpawnDelay = new float[] { 0.5f, 0.5f, 0.5f },
            KamikazesInGroup = new int[] { 4, 4, 5 },
            SpawningArea = new SpawningAreas[] { SpawningAreas.RightSide, SpawningAreas.UpperRightSide, SpawningAreas.LeftSide },
            KamikazeSpeed = 5f
        })
        {
        }
    }

    public class OnlyKamikazesFormationMediumLong : RepeatingKamikazesBase
    {
        public OnlyKamikazesFormationMediumLong() : base(-1, new RepeatingKamikazesConfig()
        {
            InitialDelay = 1f,
            GroupSpawnDelay = new float[] { 5, 5 },
            KamikazeSpawnDelay = new float[] { 0.5f, 0.5f, 0.5f },
            KamikazesInGroup = new int[] { 6, 6, 7 },
            SpawningArea = new SpawningAreas[] { SpawningAreas.RightSide, SpawningAreas.LeftSide, SpawningAreas.RightSide },
            KamikazeSpeed = 5f
        })
        {
        }
    }

    public class OnlyKamikazesFormationHardLong : RepeatingKamikazesBase
    {
        public OnlyKamikazesFormationHardLong() : base(-1, new RepeatingKamikazesConfig()
        {
            InitialDelay = 1f,
            GroupSpawnDelay = new float[] { 4, 4, 4 },
            KamikazeSpawnDelay = new float[] { 0.4f, 0.4f, 0.4f, 0.4f },
            KamikazesInGroup = new int[] { 6, 6, 7, 5 },
            SpawningArea = new SpawningAreas[] { SpawningAreas.RightSide, SpawningAreas.LeftSide, SpawningAreas.RightSide, SpawningAreas.UpperLeftSide },
            KamikazeSpeed = 5f
        })
        {
        }
    }

    public class OnlyKamikazesFormationVeryHardLong : RepeatingKamikazesBase
    {
        public OnlyKamikazesFormationVeryHardLong() : base(-1, new RepeatingKamikazesConfig()
        {
            InitialDelay = 1f,
            GroupSpawnDelay = new float[] { 4, 4, 4 },
            KamikazeSpawnDelay = new float[] { 0.3f, 0.3f, 0.3f, 0.3f },
            KamikazesInGroup = new int[] { 8, 8, 8, 8 },
            SpawningArea = new SpawningAreas[] { SpawningAreas.RightSide, SpawningAreas.LeftSide, SpawningAreas.RightSide, SpawningAreas.UpperLeftSide },
            KamikazeSpeed = 6
        })
        {
        }
    }

    public class OnlyKamikazesFormationVeryVeryHardLong : RepeatingKamikazesBase
    {
        /// <summary>
        /// Unlike the other presets, the group pauses here are only 0.5 s. The four groups start
        /// from four different corner areas.
        /// </summary>
        public OnlyKamikazesFormationVeryVeryHardLong() : base(-1, new RepeatingKamikazesConfig()
        {
            InitialDelay = 1f,
            GroupSpawnDelay = new float[] { 0.5f, 0.5f, 0.5f },
            KamikazeSpawnDelay = new float[] { 0.1f, 0.1f, 0.1f, 0.1f },
            KamikazesInGroup = new int[] { 8, 8, 8, 8 },
            SpawningArea = new SpawningAreas[] { SpawningAreas.UpperRightSide, SpawningAreas.LowerLeftSide, SpawningAreas.LowerRightSide, SpawningAreas.UpperLeftSide },
            KamikazeSpeed = 7
        })
        {
        }
    }
}
