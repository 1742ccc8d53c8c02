/*
 * Builds the data for the Babushka boss. A difficulty table chosen in the constructor gives
 * per-stage health, speed, spawn count and idle duration. GetSpacecrafts uses it to build a tree
 * of boss parts, in which every part holds the parts it releases for the next stage. Every part
 * built is also appended to AllBabushkas, whose health SetMockSpacecraft can sum into one boss
 * total. The class also holds weapon names and slot layouts per stage, and each burst layout is
 * built from two arches.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas
{
    public class BabushkaBossData : BossData
    {
        public static string BossName = "Babushka";
        public enum BabushkaDifficulty:int
        {
            Easy,
            Medium,
            Hard,
            VeryHard
        }

        //Attacking weapon slots
        public string Stage0Laser = "Tarkovsky";
        public string Stage0Ranged = "Vladimir";
        /// <summary>
        /// Stage 0 slots are fields created once per instance. The later stage slot properties
        /// build a new Slots on every read.
        /// </summary>
        public Slots Stage0LaserSlots = new Slots
        {
            new Slot
            {
                X = -0.42f,
                Y= -1.05f,
                Rotation = 90f
            }
        };
        public Slots Stage0RangedSlots = new Slots
        {
            new Slot
            {
                X = 0,
                Y = -0.65f,
            }
        };

        public string Stage1Laser = "Nikita";
        public string Stage1Ranged = "Joseph";


        public string Stage2Burst = "Mikhail";
        /// <summary>
        /// Split in half between the two arches of GetBurstSlotsStage2, so 40 gives 20 slots per
        /// arch.
        /// </summary>
        public int Stage2BurstCount = 40;
        public string Stage2Ranged = "Leonid";

        public string Stage3Burst = "Mikhail";
        /// <summary>
        /// Halved the same way in GetBurstSlotsStage3, so 12 gives 6 per arch. With integer
        /// division an odd count would lose one slot.
        /// </summary>
        public int Stage3BurstCount = 12;

        private BabushkaBossData.IBabushkaDifficulty _difficulty;
        public BabushkaBossData(BossDifficulty difficulty)
        {
            SetDifficulty(difficulty);

            AllBabushkas = new List<Babushka>();
            // Five stages, matching the five entries of each table's Healths, Speeds and
            // IdleDuration.
            NumberOfStages = 5;
        }
        
        public List<Babushka> GenerateBabushkas()
        {
            return GetSpacecrafts(0);
        }

        /// <summary>
        /// Flat list of every part built. Each GetSpacecrafts call appends to it, so building the
        /// tree a second time adds a second set of parts.
        /// </summary>
        public List<Babushka> AllBabushkas;

        public void SetMockSpacecraft(List<Babushka> allBabushkas)
        {
            // Health is the sum over the given parts. For the full Easy tree (1, 2, 4, 8 and 32
            // parts at 2300, 1500, 600, 400 and 200) that is 2300 + 3000 + 2400 + 3200 + 6400 =
            // 17300.
            Spacecraft = new Spacecraft
            {
                Name = "Babushka",
                DisplayName = "Babushka",
                Health = allBabushkas.Sum(b => b.Health),
                Type = SpacecraftType.Boss
            };
        }

        public List<Babushka> GetSpacecrafts(int stage)
        {
            var spacecrafts = new List<Babushka>();

            // SpawnQuantity has one more entry than the other arrays, and it ends in 0. So the
            // call for stage 5 runs no iterations and returns an empty list, and stage 4 parts get
            // a carrier Count of 0. For Easy the tree holds 1 + 2 + 4 + 8 + 32 = 47 parts.
            for (int i = 0; i < _difficulty.SpawnQuantity[stage]; i++)
            {
                var sp = new Babushka
                {
                    Name = "Babushka_" + stage,
                    DisplayName = "Babushka",
                    Type = SpacecraftType.BossPart,
                    Speed = _difficulty.Speeds[stage],
                    Health = _difficulty.Healths[stage],
                    NotPlayable = true,
                    SpawningSpacecrafts = GetSpacecrafts(stage + 1),
                    CurrentStage = stage,
                    IsInvincible = true,
                    TotalInStage = _difficulty.SpawnQuantity[stage],
                    ExplosionType = GetExplosionType(i),
                    EnemyConfiguration = new EnemyConfiguration
                    {
                        RotationDegrees = -90,
                        Model = EnemyModel.Carrier,
                        SubModel = EnemySubModel.ExplodingCarrier,
                        Path = new BezierPath(SpawningAreas.RandomWide),
                        Carrier = new CarrierBehaviour
                        {
                            Count = _difficulty.SpawnQuantity[stage + 1]
                        }
                    }
                };

                AllBabushkas.Add(sp);
                spacecrafts.Add(sp);
            }            
            return spacecrafts;
        }

        private ExplosionType GetExplosionType(int i)
        {
            // Indexes 0 and 1 get Large, 2 gets Medium and anything higher gets Small. With three
            // siblings in VeryHard's stage 3 the third is Medium, and among four stage 4 siblings
            // the fourth is Small.
            switch (i)
            {
                case 0:
                case 1:
                    return ExplosionType.Large;
                case 2:
                    return ExplosionType.Medium;
                default:
                    return ExplosionType.Small;
            }
        }

        public Slots Stage1LaserSlots
        {
            get
            {
                return new Slots
                {
                    new Slot{X = -0.42f, Y = -0.75f,Rotation = 90},
                    new Slot{X = 0.42f, Y = -0.75f,Rotation = -90},
                };
            }
        }

        public Slots Stage1RangedSlots
        {
            get
            {
                return new Slots
                {
                    new Slot { X = 0, Y = -0.47f },
                };
            }
        }

        public Slots GetBurstSlotsStage2()
        {
            // The right arch spans 20 to 160 degrees around a point right of centre, and the left
            // arch spans 200 to 340 around its mirror point. SlotHelpers.Union joins the two.
            var rightSlots = new Slots(new Arch
            {
                AnglesInterval = new Interval
                {
                    Start = 20,
                    End = 160
                },
                Radius = 0.02f,
                Center = new UnityEngine.Vector2(0.179f, 0.26f),
            }, Stage2BurstCount / 2);

            var leftSlots = new Slots(new Arch
            {
                AnglesInterval = new Interval
                {
                    Start = 200,
                    End = 340
                },
                Radius = 0.02f,
                Center = new UnityEngine.Vector2(-0.179f, 0.26f),
            }, Stage2BurstCount / 2);

            return Assets.Scripts.System.Helpers.SlotHelpers.Union(rightSlots, leftSlots);
        }

        public Slots Stage2RangedSlots
        {
            get
            {
                return new Slots
                {
                    new Slot { X = 0, Y = -0.4f },
                };
            }
        }

        public Slots Stage2LaserSlots
        {
            get
            {
                return new Slots
                {
                    new Slot { X = 0, Y = -1.8f, Rotation = 90},
                };
            }
        }

        public Slots GetBurstSlotsStage3()
        {
            // Both arches share one centre on x = 0 and together cover 0 to 170 and 190 to 360
            // degrees, leaving only 170 to 190 uncovered.
            var rightSlots = new Slots(new Arch
            {
                AnglesInterval = new Interval
                {
                    Start = 0,
                    End = 170
                },
                Radius = 0.02f,
                Center = new UnityEngine.Vector2(0, 0.245f),
            }, Stage3BurstCount / 2);

            var leftSlots = new Slots(new Arch
            {
                AnglesInterval = new Interval
                {
                    Start = 190,
                    End = 360
                },
                Radius = 0.02f,
                Center = new UnityEngine.Vector2(0, 0.245f),
            }, Stage3BurstCount / 2);

            return Assets.Scripts.System.Helpers.SlotHelpers.Union(rightSlots, leftSlots);
        }

        public Slots Stage3LaserSlots
        {
            get
            {
                return new Slots
                {
                    new Slot { X = 0, Y = 0, Rotation = 90},
                };
            }
        }

        public float GetIdleDuration(int stage)
        {
            // Indexed by stage. In every table the value for stage 4 is int.MaxValue stored as a
            // float.
            return _difficulty.IdleDuration[stage];
        }

        private void SetDifficulty(BossDifficulty difficulty)
        {
            // Only these five values set _difficulty. For any other value it stays null, and the
            // lookups in GetSpacecrafts then throw NullReferenceException.
            switch (difficulty)
            {
                case BossDifficulty.VeryEasy:
                    _difficulty = new BabushkaVeryEasy();
                    break;
                case BossDifficulty.Easy:
                    _difficulty = new BabushkaEasy();
                    break;
                case BossDifficulty.Medium:
                    _difficulty = new BabushkaMedium();
                    break;
                case BossDifficulty.Hard:
                    _difficulty = new BabushkaHard();
                    break;
                case BossDifficulty.VeryHard:
                    _difficulty = new BabushkaVeryHard();
                    break;
            }
        }
        /// <summary>
        /// Each array is indexed by stage, and because the properties are expression-bodied, every
        /// read builds a fresh array.
        /// </summary>
        private interface IBabushkaDifficulty
        {
            float[] Healths { get; }
            float[] Speeds { get;}
            int[] SpawnQuantity { get;}
            float[] IdleDuration { get; }
        }
        public class BabushkaEasy : IBabushkaDifficulty
        {
            public float[] Healths => new float[] { 2300, 1500, 600, 400, 200 };
            public float[] Speeds => new float[] { 3.5f, 2, 2, 2, 6 };
            public int[] SpawnQuantity => new int[] { 1, 2, 2, 2, 4, 0 };
            public float[] IdleDuration => new float[] { 6f, 6, 6, 5, int.MaxValue };
        }
        public class BabushkaVeryEasy : IBabushkaDifficulty
        {
            /// <summary>
            /// Each VeryEasy health is the Easy value divided by 2.5, for example 2300 / 2.5 = 920.
            /// Speeds, counts and idle durations equal Easy's.
            /// </summary>
            public float[] Healths => new float[] { 2300 / 2.5f, 1500 / 2.5f, 600 / 2.5f, 400 / 2.5f, 200 / 2.5f };
            public float[] Speeds => new float[] { 3.5f, 2, 2, 2, 6 };
            public int[] SpawnQuantity => new int[] { 1, 2, 2, 2, 4, 0 };
            public float[] IdleDuration => new float[] { 6f, 6, 6, 5, int.MaxValue };
        }
        public class BabushkaMedium : IBabushkaDifficulty
        {
            public float[] Healths => new float[] { 4600, 1900, 800, 625, 350 };
            public float[] Speeds => new float[] { 3.5f, 2, 2, 2, 7 };
            public int[] SpawnQuantity => new int[] { 1, 2, 2, 2, 4, 0 };
            public float[] IdleDuration => new float[] { 5f, 5, 5, 4, int.MaxValue };
        }
        public class BabushkaHard : IBabushkaDifficulty
        {
            public float[] Healths => new float[] { 5500, 2400, 1150, 800, 500 };
            public float[] Speeds => new float[] { 4f, 2.5f, 2.5f, 2.5f, 7 };
            public int[] SpawnQuantity => new int[] { 1, 2, 2, 2, 4, 0 };
            public float[] IdleDuration => new float[] { 4f, 5, 4.5f, 4.5f, int.MaxValue };
        }
        public class BabushkaVeryHard : IBabushkaDifficulty
        {
            public float[] Healths => new float[] { 10000, 5250, 3000, 1400, 1000 };
            public float[] Speeds => new float[] { 4f, 2.5f, 2.5f, 2.5f, 7 };
            /// <summary>
            /// VeryHard is the only table with three stage 3 parts per parent instead of two.
            /// </summary>
            public int[] SpawnQuantity => new int[] { 1, 2, 2, 3, 4, 0 };
            public float[] IdleDuration => new float[] { 3f, 4.5f, 4, 4, int.MaxValue };
        }
    }
}
