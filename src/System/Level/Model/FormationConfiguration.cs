/*
 * Shared base for formation settings: enemy model and sub-model, firing configuration, target
 * speed, name override, count and spawn interval. It also holds static firing presets that
 * formations reference directly. Each preset is one shared instance with settable members, so
 * changing one at runtime affects every formation and spacecraft holding it. Level presets up to
 * LevelFourPointSix set FireSingle, while LevelFive, LevelSix and the Always* presets do not.
 */
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.Model
{
    public class FormationConfiguration
    {
        public EnemyModel EnemyModel { get; set; }
        public EnemySubModel EnemySubModel { get; set; }
        public EnemyFiringConfiguration EnemyFiringConfiguration { get; set; }
        public float TargetSpeed { get; set; }
        public string OverrideEnemyName { get; set; }
        public int Count { get; set; }
        public float SpawnInterval { get; set; }


        /// <summary>
        /// Interval values shrink as the presets rise: FirePeriod 3-5 and InitialFireDelay 2-4
        /// here, down to 0.75-1.25 and 1-1.5 at LevelFourPointSix.
        /// </summary>
        public static readonly EnemyFiringConfiguration LevelOneFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = true,
            FirePeriod = new Interval(3, 5),
            InitialFireDelay = new Interval(2, 4)
        };

        public static readonly EnemyFiringConfiguration LevelTwoFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = true,
            FirePeriod = new Interval(2, 4),
            InitialFireDelay = new Interval(1, 3)
        };

        public static readonly EnemyFiringConfiguration LevelThreeFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = true,
            FirePeriod = new Interval(1, 4),
            InitialFireDelay = new Interval(1, 2)
        };

        /// <summary>
        /// Holds the same values as LevelThreeFiringConfig but is a separate instance, so either
        /// can be changed without touching the other.
        /// </summary>
        public static readonly EnemyFiringConfiguration LevelFourFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = true,
            FirePeriod = new Interval(1, 4),
            InitialFireDelay = new Interval(1, 2)
        };

        public static readonly EnemyFiringConfiguration LevelFourPointFiveFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = true,
            FirePeriod = new Interval(1.25f, 2),
            InitialFireDelay = new Interval(1, 1.5f)
        };

        public static readonly EnemyFiringConfiguration LevelFourPointSixFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = true,
            FirePeriod = new Interval(0.75f, 1.25f),
            InitialFireDelay = new Interval(1f, 1.5f)
        };

        /// <summary>
        /// Interval(1) uses the single-value constructor for the initial delay.
        /// </summary>
        public static readonly EnemyFiringConfiguration LevelFiveFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = false,
            FirePeriod = new Interval(4, 8),
            InitialFireDelay = new Interval(1)
        };

        public static readonly EnemyFiringConfiguration LevelSixFiringConfig = new EnemyFiringConfiguration
        {
            FireSingle = false,
            FirePeriod = new Interval(3, 6),
            InitialFireDelay = new Interval(0, 1)
        };

        /// <summary>
        /// The three Always* presets share FirePeriod (int.MaxValue, 0) and differ only in
        /// InitialFireDelay: 0, 1 and 2.
        /// </summary>
        public static readonly EnemyFiringConfiguration AlwaysFiringConfiguration = new EnemyFiringConfiguration
        {
            FireSingle = false,
            FirePeriod = new Interval(int.MaxValue, 0),
            InitialFireDelay = new Interval(0, 0)
        };

        public static readonly EnemyFiringConfiguration AlwaysFiringAfter1Configuration = new EnemyFiringConfiguration
        {
            FireSingle = false,
            FirePeriod = new Interval(int.MaxValue, 0),
            InitialFireDelay = new Interval(1, 1)
        };

        public static readonly EnemyFiringConfiguration AlwaysFiringAfter2Configuration = new EnemyFiringConfiguration
        {
            FireSingle = false,
            FirePeriod = new Interval(int.MaxValue, 0),
            InitialFireDelay = new Interval(2, 2)
        };
    }
}
