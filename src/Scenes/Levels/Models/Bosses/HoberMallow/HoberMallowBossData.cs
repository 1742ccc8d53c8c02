/*
 * Holds the setup for the Hober Mallow boss fight: slot layouts and weapon names for its left,
 * center and right mounts and its two grenade spawners, plus the boss spacecraft and per-stage
 * firing settings. The constructor picks one of five nested difficulty tables and derives the
 * stage count from it. It then applies stage 0 and builds the spacecraft and the wing slots.
 * Setting CurrentStage copies that stage's row from the table into the public settings, which the
 * HoberMallowState classes read each time they act. Animator trigger IDs are exposed as static
 * properties.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow
{
    public class HoberMallowBossData : BossData
    {
        /// <summary>
        /// Chosen once by SetDifficulty. Every stage lookup and the spacecraft's health read from
        /// it, so it has to be set before anything else in the constructor.
        /// </summary>
        private IHoberMallowDifficulty _difficulty;
        /// <summary>
        /// Backing field of CurrentStage; it keeps whatever index was last assigned, even one past
        /// the last stage.
        /// </summary>
        private int _currentStage;
        #region MainLoadouts
        public Loadout LeftLoadout;
        public Slots LeftSlots;
        public Loadout CenterLoadout;
        public Loadout RightLoadout;
        public Slots RightSlots;
        public string LeftLoadoutWeapon = "Asimov";
        /// <summary>
        /// The left wing slots lie on a 160-degree arc of radius 0.76 centered at negative X.
        /// SetWingSlots turns this arch into LeftSlots.
        /// </summary>
        public Arch LeftSlotsArch = new Arch
        {
            AnglesInterval = new Interval {Start = 0, End = 160},
            Radius = 0.76f,
            Center = new Vector2(-0.811f, 0.54f)
        };
        public string CenterLoadoutWeapon = "Asimov";

        /// <summary>
        /// Seven fixed center slots, mirrored about X = 0: Y rises from 0.545 at the outer slots to
        /// 0.85 at X = 0.
        /// </summary>
        public Slots CenterSlots = new Slots
        {
            new Slot {X = 0.6f, Y = 0.545f},
            new Slot {X = 0.4f, Y = 0.65f},
            new Slot {X = 0.2f, Y = 0.8f},
            new Slot {X = 0.0f, Y = 0.85f},
            new Slot {X = -0.2f, Y = 0.8f},
            new Slot {X = -0.4f, Y = 0.65f},
            new Slot {X = -0.6f, Y = 0.545f},
        };
        public string RightLoadoutWeapon = "Asimov";
        /// <summary>
        /// Mirror of LeftSlotsArch: same radius, center reflected to positive X, and the angle
        /// range runs to -160 instead of 160.
        /// </summary>
        public Arch RightSlotsArch = new Arch
        {
            AnglesInterval = new Interval {Start = 0, End = -160},
            Radius = 0.76f,
            Center = new Vector2(0.811f, 0.54f)
        };
        #endregion
        #region SpawnerLoadouts
        public Loadout LeftRadialCloseSpawnerLoadout;
        public Loadout LeftRadialMiddleSpawnerLoadout;
        public Loadout LeftRadialFarSpawnerLoadout;
        /// <summary>
        /// Each radial spawner loadout has its own weapon name (close, middle, far), while the
        /// three horizontal loadouts below share one name.
        /// </summary>
        public string LeftRadialCloseSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Radial Close";
        public string LeftRadialMiddleSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Radial Middle";
        public string LeftRadialFarSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Radial Far";
        
        public Loadout LeftHorizontalTopSpawnerLoadout;
        public Loadout LeftHorizontalMiddleSpawnerLoadout;
        public Loadout LeftHorizontalBottomSpawnerLoadout;
        public string LeftHorizontalTopSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Horizontal";
        public string LeftHorizontalMiddleSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Horizontal";
        public string LeftHorizontalBottomSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Horizontal";
        /// <summary>
        /// One spawner slot per side, at X = -1.45 here and X = 1.45 in RightSpawnerSlots, both at
        /// Y = 1.
        /// </summary>
        public Slots LeftSpawnerSlots = new Slots {new Slot {X = -1.45f, Y = 1f}};
        public Loadout RightRadialCloseSpawnerLoadout;
        public Loadout RightRadialMiddleSpawnerLoadout;
        public Loadout RightRadialFarSpawnerLoadout;
        public string RightRadialCloseSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Radial Close";
        public string RightRadialMiddleSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Radial Middle";
        public string RightRadialFarSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Radial Far";
        public Loadout RightHorizontalTopSpawnerLoadout;
        public Loadout RightHorizontalMiddleSpawnerLoadout;
        public Loadout RightHorizontalBottomSpawnerLoadout;
        public string RightHorizontalTopSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Horizontal";
        public string RightHorizontalMiddleSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Horizontal";
        public string RightHorizontalBottomSpawnerLoadoutWeapon = "Hober Mallow Spawner Grenade Horizontal";
        public Slots RightSpawnerSlots = new Slots {new Slot {X = 1.45f, Y = 1f}};
        /// <summary>
        /// Z rotations in degrees for the three horizontal spawner shots. The left spawner state
        /// applies them as given to top, middle and bottom (7, 10, 13). The right one negates them
        /// in reverse order (-13, -10, -7), which mirrors the spread.
        /// </summary>
        public int[] HorizontalClusterAngles = {7, 10, 13};
        #endregion
        /// <summary>
        /// Order matters here. NumberOfStages and the CurrentStage setter both read _difficulty,
        /// and the setter compares against NumberOfStages, so SetDifficulty and then the stage
        /// count must come first. With four health stages, NumberOfStages is 4 and stage 0 loads
        /// the first entry of each table.
        /// </summary>
        public HoberMallowBossData(BossDifficulty difficulty)
        {
            SetDifficulty(difficulty);
            NumberOfStages = _difficulty.HealthStages.Length;
            CurrentStage = 0;
            SetSpacecraft();
            SetWingSlots();
        }

        /// <summary>
        /// Maps each BossDifficulty value to its nested table; a value not listed in the switch
        /// leaves _difficulty as it was.
        /// </summary>
        private void SetDifficulty(BossDifficulty difficulty)
        {
            switch (difficulty)
            {
                case BossDifficulty.VeryEasy:
                    _difficulty = new HoberMallowVeryEasy();
                    break;
                case BossDifficulty.Easy:
                    _difficulty = new HoberMallowEasy();
                    break;
                case BossDifficulty.Medium:
                    _difficulty = new HoberMallowMedium();
                    break;
                case BossDifficulty.Hard:
                    _difficulty = new HoberMallowHard();
                    break;
                case BossDifficulty.VeryHard:
                    _difficulty = new HoberMallowVeryHard();
                    break;
            }
        }

        /// <summary>
        /// Builds the boss spacecraft with the difficulty's total health. Its path is a
        /// VerticalStrafingPath anchored at X = 1.2 × ScreenHelpers.WorldSize.x, with the interval
        /// 0.5 to -0.5.
        /// </summary>
        private void SetSpacecraft()
        {
            Spacecraft = new Spacecraft
            {
                Name = "HoberMallow",
                DisplayName = "Hober Mallow",
                Type = SpacecraftType.Boss,
                Speed = 0.5f,
                Health = _difficulty.Health,
                EnemyConfiguration = new EnemyConfiguration
                {
                    Path = new VerticalStrafingPath(new Vector2(ScreenHelpers.WorldSize.x * 1.2f, 0),
                        new Interval {Start = 0.5f, End = -0.5f})
                }
            };
        }

        /// <summary>
        /// Builds the left and right wing slot lists from their arches. The arch fields are already
        /// set here because field initializers run before the constructor body.
        /// </summary>
        private void SetWingSlots()
        {
            LeftSlots = new Slots(LeftSlotsArch, 35);
            RightSlots = new Slots(RightSlotsArch, 35);
        }
        #region TestingConfiguration
        /// <summary>
        /// Stage settings, refreshed as a group by the CurrentStage setter. The two with private
        /// setters change only through it; the other three can also be set from outside.
        /// </summary>
        public int NextHealthThreshold { get; private set; }
        public int SimultaneousFiring { get; private set; }
        public float IntervalBetweenFirings { get; set; }
        public float TimeFiring { get; set; }
        public int FireSpawners { get; set; }

        /// <summary>
        /// Stores the new index, then copies row value of each difficulty table into the stage
        /// settings. Only indexes up to NumberOfStages - 1 load a row; a larger index is stored,
        /// but the previous stage's settings stay in force. Example on Medium: setting 2 gives
        /// NextHealthThreshold 40, SimultaneousFiring 2, IntervalBetweenFirings 1.25, TimeFiring 2
        /// and FireSpawners 1. Setting 4 afterwards leaves those values as they are.
        /// </summary>
        public int CurrentStage
        {
            get { return _currentStage;}
            set
            {
                _currentStage = value;
                if (value <= NumberOfStages - 1)
                {
                    NextHealthThreshold = _difficulty.HealthStages[value];
                    SimultaneousFiring = _difficulty.SimultaneousFiringStage[value];
                    IntervalBetweenFirings = _difficulty.IntervalBetweenFirings[value];
                    TimeFiring = _difficulty.TimeFiring[value];
                    FireSpawners = _difficulty.FireSpawners[value];
                }
            }
        }
        #endregion TestingConfiguration

        /// <summary>
        /// Animator parameter IDs for the boss's animation triggers; each getter hashes the name
        /// with Animator.StringToHash on every access.
        /// </summary>
        public static int TriggerStage
        {
            get { return Animator.StringToHash("Stage"); }
        }

        public static int TriggerLeftFiring
        {
            get { return Animator.StringToHash("LeftFiring"); }
        }
        public static int TriggerCenterFiring
        {
            get { return Animator.StringToHash("CenterFiring"); }
        }
        public static int TriggerRightFiring
        {
            get { return Animator.StringToHash("RightFiring"); }
        }

        /// <summary>
        /// Each difficulty table is a set of parallel arrays indexed by stage, four entries long in
        /// every table here. Each getter builds a new array on every access, so a caller changing
        /// the returned array does not change the table. HealthStages descends to 0, and Health
        /// becomes the spacecraft's starting health.
        /// </summary>
        private class HoberMallowVeryEasy : IHoberMallowDifficulty
        {
            public int[] HealthStages
            {
                get { return new[] {40, 32, 15, 0}; }
            }

            public int[] SimultaneousFiringStage
            {
                get { return new[] {1, 1, 2, 2}; }
            }

            public float[] IntervalBetweenFirings
            {
                get { return new[] {2f, 1.8f, 1.7f, 1.2f}; }
            }

            public float[] TimeFiring
            {
                get { return new[] {2.5f, 2.5f, 2.2f, 2f}; }
            }

            public int[] FireSpawners
            {
                get { return new[] {0, 1, 1, 1}; }
            }

            public int Health
            {
                get { return 5000; }
            }
        }
        /// <summary>
        /// Same firing, timing and spawner rows as VeryEasy and the same total health; only the
        /// health thresholds differ.
        /// </summary>
        private class HoberMallowEasy : IHoberMallowDifficulty
        {
            public int[] HealthStages
            {
                get { return new[] {80, 65, 30, 0}; }
            }

            public int[] SimultaneousFiringStage
            {
                get
                {
                    return new[] {1, 1, 2, 2};

                }
            }

            public float[] IntervalBetweenFirings
            {
                get { return new[] {2f, 1.8f, 1.7f, 1.2f}; }
            }

            public float[] TimeFiring
            {
                get { return new[] {2.5f, 2.5f, 2.2f, 2f}; }
            }

            public int[] FireSpawners
            {
                get { return new[] {0, 1, 1, 1}; }
            }

            public int Health
            {
                get { return 5000; }
            }
        }

        /// <summary>
        /// Medium raises health to 11500. It shortens the firing time at every stage and the pause
        /// between firings from stage 1 on.
        /// </summary>
        private class HoberMallowMedium : IHoberMallowDifficulty
        {
            public int[] HealthStages
            {
                get { return new[] {80, 70, 40, 0}; }
            }

            public int[] SimultaneousFiringStage
            {
                get { return new[] {1, 1, 2, 2}; }
            }

            public float[] IntervalBetweenFirings
            {
                get { return new[] {2f, 1.5f, 1.25f, 1f}; }
            }

            public float[] TimeFiring
            {
                get { return new[] {2.25f, 2f, 2f, 1.75f}; }
            }

            public int[] FireSpawners
            {
                get { return new[] {0, 1, 1, 1}; }
            }

            public int Health
            {
                get { return 11500; }
            }
        }

        /// <summary>
        /// Hard is the first table with FireSpawners 1 from stage 0, so the firing states can hand
        /// over to spawner states from the start of the fight.
        /// </summary>
        private class HoberMallowHard : IHoberMallowDifficulty
        {
            public int[] HealthStages
            {
                get { return new[] {90, 75, 40, 0}; }
            }

            public int[] SimultaneousFiringStage
            {
                get { return new[] {1, 1, 2, 2}; }
            }

            public float[] IntervalBetweenFirings
            {
                get { return new[] {1.7f, 1.3f, 1f, 0.75f}; }
            }

            public float[] TimeFiring
            {
                get { return new[] {2f, 1.75f, 1.5f, 1.3f}; }
            }

            public int[] FireSpawners
            {
                get { return new[] {1, 1, 1, 1}; }
            }

            public int Health
            {
                get { return 18500; }
            }
        }

        /// <summary>
        /// VeryHard alone has SimultaneousFiringStage[1] = 2, so HoberMallowIdle switches to
        /// double-mount states one stage earlier than in the other tables.
        /// </summary>
        private class HoberMallowVeryHard : IHoberMallowDifficulty
        {
            public int[] HealthStages
            {
                get { return new[] {95, 85, 50, 0}; }
            }

            public int[] SimultaneousFiringStage
            {
                get { return new[] {1, 2, 2, 2}; }
            }

            public float[] IntervalBetweenFirings
            {
                get { return new[] {1.5f, 1.2f, 0.75f, 0.6f}; }
            }

            public float[] TimeFiring
            {
                get { return new[] {1.8f, 1.4f, 1.2f, 0.8f}; }
            }

            public int[] FireSpawners
            {
                get { return new[] {1, 1, 1, 1}; }
            }

            public int Health
            {
                get { return 31000; }
            }
        }

        public enum HoberMallowDifficulty
        {
            Easy,
            Medium,
            Hard
        }

        /// <summary>
        /// Contract every difficulty table implements. All array properties are read with the same
        /// stage index, so each needs at least NumberOfStages entries, a count taken from
        /// HealthStages.Length.
        /// </summary>
        private interface IHoberMallowDifficulty
        {
            int[] HealthStages { get; }
            int[] SimultaneousFiringStage { get; }
            float[] IntervalBetweenFirings { get; }
            float[] TimeFiring { get; }
            int[] FireSpawners { get; }
            int Health { get; }
        }
    }
}
