/*
 * Builds the three-headed Homunculus boss for five difficulty levels and wraps it in a
 * HomunculusSpawner. Each difficulty has a config subclass whose constructor sets total health,
 * seven health-stage fractions, and per-head firing flags and periods. GenerateBoss sets the boss
 * health and stages first, then creates three heads whose health is read from the boss.
 * ConfigureHead gives each head its position, rotation, weapon and firing settings.
 * WeaponController must be injected before any Generate method runs, and a config must supply at
 * least three entries in FireSingle and HeadsFiringPeriod.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
    /// <summary>
    /// The arrays are indexed by head: entry 0 goes to head 1, entry 1 to head 2 and entry 2 to
    /// head 3. HealthStages is passed whole to CalculateStages.
    /// </summary>
    public class HomunculusConfig
    {
        public float[] HealthStages { get; set; }
        public int Health { get; set; }
        public bool[] FireSingle { get; set; }
        public float[] HeadsFiringPeriod { get; set; }
        public float Head2IdleTime { get; set; }
    }

    public class HomunculusVeryEasyConfig : HomunculusConfig
    {
        public HomunculusVeryEasyConfig() : base()
        {
            // The seven fractions add up to 1.0 (0.04+0.06+0.15+0.1+0.125+0.125+0.4), as they do
            // in every config here.
            HealthStages = new float[] { 0.04f, 0.06f, 0.15f, 0.1f, 0.125f, 0.125f, 0.4f };
            Health = 2133;

            FireSingle = new[] { true, false, true };
            HeadsFiringPeriod = new[] { 1.75f, 0.75f, 2f };
            Head2IdleTime = 1.5f;
        }
    }

    public class HomunculusEasyConfig : HomunculusConfig
    {
        public HomunculusEasyConfig() : base()
        {
            HealthStages = new float[] { 0.04f, 0.06f, 0.15f, 0.1f, 0.125f, 0.125f, 0.4f };
            Health = 6400;

            FireSingle = new[] { true, false, true };
            HeadsFiringPeriod = new[] { 1.75f, 0.75f, 2f };
            Head2IdleTime = 1.5f;
        }
    }

    public class HomunculusMediumConfig : HomunculusConfig
    {
        public HomunculusMediumConfig() : base()
        {
            HealthStages = new float[] { 0.04f, 0.06f, 0.1f, 0.125f, 0.1f, 0.125f, 0.45f };
            Health = 16500;

            FireSingle = new[] { true, false, true };
            HeadsFiringPeriod = new[] { 1.25f, 0.7f, 1.25f };
            Head2IdleTime = 1.3f;
        }
    }

    public class HomunculusHardConfig : HomunculusConfig
    {
        public HomunculusHardConfig() : base()
        {
            HealthStages = new float[] { 0.04f, 0.06f, 0.1f, 0.125f, 0.1f, 0.125f, 0.45f };
            Health = 26000;

            FireSingle = new[] { true, false, true };
            HeadsFiringPeriod = new[] { 1f, 0.7f, 1f };
            Head2IdleTime = 1.1f;
        }
    }

    public class HomunculusVeryHardConfig : HomunculusConfig
    {
        public HomunculusVeryHardConfig() : base()
        {
            // Hardest settings: the smallest first two stages (0.02, 0.03), leaving 0.5 for the
            // last, and the shortest head 2 period (0.5) and idle time (0.9).
            HealthStages = new float[] { 0.02f, 0.03f, 0.1f, 0.125f, 0.1f, 0.125f, 0.5f };
            Health = 33000;

            FireSingle = new[] { true, false, true };
            HeadsFiringPeriod = new[] { 1f, 0.5f, 0.8f };
            Head2IdleTime = 0.9f;
        }
    }

    public class HomunculusFormation : IBossFormationFactory
    {
        [Inject]
        public WeaponController WeaponController { get; set; }

        public int MinLevel => 5;

        public IFormationSpawner Create(LevelGenerationOptions options)
        {
            return BossFormationHelpers.GenerateBossData(this, options.Level);
        }

        private Homunculus GenerateBoss(HomunculusConfig config)
        {
            var boss = new Homunculus { Name = "Homunculus", Type = SpacecraftType.Boss };
            boss.SetHealth(config.Health);

            boss.CalculateStages(config.HealthStages);

            // CreateHead reads boss.Health, so heads must be created after SetHealth. Part numbers
            // 1 to 3 match config array indexes 0 to 2.
            var head1 = CreateHead(boss);
            head1.PartNumber = 1;

            var head2 = CreateHead(boss);
            head2.PartNumber = 2;

            var head3 = CreateHead(boss);
            head3.PartNumber = 3;

            ConfigureHead("Philosopher Stone",
                head1,
                new Vector2(-3f, 3f),
                Quaternion.identity,
                new EnemyFiringConfiguration {
                    FireSingle = config.FireSingle[0],
                    FirePeriod = config.HeadsFiringPeriod[0]
                },
                 null
                );

            // Only head 2 gets an IdleTime and a non-default slot (X = 0.182). Heads 1 and 3 pass
            // null and receive a new Slot in ConfigureHead.
            ConfigureHead("Philosopher Stone",
                head2,
                new Vector2(-4f, -3.5f),
                Quaternion.Euler(0f, 0f, 180f),
                new EnemyFiringConfiguration {
                    FireSingle = config.FireSingle[1],
                    FirePeriod = config.HeadsFiringPeriod[1],
                    IdleTime = config.Head2IdleTime
                },
                new Slot { X = 0.182f }
                );

            ConfigureHead("Philosopher Stone Shotgun",
                head3,
                new Vector2(-5f, 0f),
                Quaternion.Euler(0f, 0f, 90f),
                new EnemyFiringConfiguration {
                    FireSingle = config.FireSingle[2],
                    FirePeriod = config.HeadsFiringPeriod[2]
                },
                 null
                );

            // List order is head 1, 2, 3, matching PartNumber.
            boss.Heads = new List<HomunculusPart> { head1, head2, head3 };

            return boss;
        }

        /// <summary>
        /// Mutates both the head and the caller's firing config. The offset arrives as a Vector2
        /// and is widened to a Vector3 with z = 0. One weapon instance is shared by the arsenal
        /// entry and the loadout, and one Slot instance by the arsenal entry and the slot list.
        /// </summary>
        private void ConfigureHead(
            string weapon,
            HomunculusPart head,
            Vector3 offset,
            Quaternion rotation,
            EnemyFiringConfiguration firingConfig,
            Slot s = null)
        {
            s = s ?? new Slot();
            // Overrides any InitialFireDelay the caller set, so all three heads start with the
            // same 3.5 delay.
            firingConfig.InitialFireDelay = 3.5f;

            // Assigns a new EnemyConfiguration that holds only the position and rotation,
            // replacing the one set in CreateHead.
            head.EnemyConfiguration = new EnemyConfiguration { Point = offset, Quaternion = rotation };

            var headWeapon = WeaponController.GetNewWeapon(weapon);
            head.Arsenal.Add(new WeaponSlot { Slot = s, Weapon = headWeapon });
            head.Slots = new Slots { s };
            head.Loadout.Add(headWeapon);

            head.EnemyFiringConfiguration = firingConfig;

            // Each head is described as carrying one cannon.
            head.EnemyConfiguration.Weapons = new SpacecraftWeapon[]
            {
                new SpacecraftWeapon { Type = WeaponType.Cannon, Count = 1 }
            };
        }

        private HomunculusPart CreateHead(Homunculus boss)
        {
            HomunculusPart head = new HomunculusPart(boss) {
                PartType = Scenes.Levels.Views.Bosses.HomunculusPartType.Head,
                EnemyConfiguration = new EnemyConfiguration {
                    DamageOnContact = new DamageOnContactBehaviour()
                },
                Speed = 1f
            };
            // Head health is 100 times the boss Health at call time; for example, 2133 gives
            // 213300.
            head.SetHealth(boss.Health * 100f);

            return head;
        }

        public string BossName => "Homunculus";

        public string BossId => "Homunculus";

        public IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Each call builds a fresh config and boss; options and config are not read.
            return new HomunculusSpawner(GenerateBoss(new HomunculusVeryEasyConfig()));
        }

        public IFormationSpawner GenerateEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new HomunculusSpawner(GenerateBoss(new HomunculusEasyConfig()));
        }

        public IFormationSpawner GenerateMedium(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new HomunculusSpawner(GenerateBoss(new HomunculusMediumConfig()));
        }

        public IFormationSpawner GenerateHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new HomunculusSpawner(GenerateBoss(new HomunculusHardConfig()));
        }

        public IFormationSpawner GenerateVeryHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new HomunculusSpawner(GenerateBoss(new HomunculusVeryHardConfig()));
        }
    }
}
