/*
 * Builds the hive boss's runtime settings from a chosen difficulty. The constructor picks one of
 * five private difficulty tables, creates the boss spacecraft with that table's health, counts
 * stages from the table's health thresholds and enters stage 0. Setting CurrentStage copies that
 * stage's entry from each parallel table array into NextHealthThreshold, SpawnDelay, Speed and
 * EnemyFiringConfiguration, so callers read per-stage values from plain properties instead of from
 * the table. Two static properties build separate spacecraft definitions for the turret and the
 * larva.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.TurretBoss
{
	public class HiveBossData
		: BossData
	{
		/// <summary>
		/// The table chosen by SetDifficulty; every other member reads from it, so it must be set
		/// before anything else in the constructor.
		/// </summary>
		private IHiveBossDifficulty _difficulty;
		/// <summary>
		/// Backing store for CurrentStage; it keeps the value exactly as set, even when that value
		/// is past the last stage.
		/// </summary>
		private int _currentStage;

		public HiveBossData(BossDifficulty difficulty)
		{
			// Order matters: SetSpacecraft reads _difficulty.Health, and the stage count and the
			// stage setter read the table's arrays, so the table is chosen first.
			SetDifficulty(difficulty);

			SetSpacecraft();

			// The stage count comes from HealthStages alone, so SpawnDelays, Speeds and
			// EnemyFiringConfigurations need at least as many entries; every table here has three
			// of each.
			NumberOfStages = _difficulty.HealthStages.Length;
			// Runs after NumberOfStages is set because the setter compares against it; with a
			// count of zero it would return early and leave the per-stage properties at their
			// defaults.
			CurrentStage = 0;
		}

		/// <summary>
		/// Health threshold of the current stage; every table ends with 0 for its last stage.
		/// </summary>
		public int NextHealthThreshold { get; private set; }
		public float SpawnDelay { get; private set; }
		public float Speed { get; private set; }
		public float DamagePerLarvaKill => _difficulty.DamagePerLarvaKill;
	    public int SingleHealth => _difficulty.SingleHealth;
	    public EnemyFiringConfiguration EnemyFiringConfiguration { get; private set; }


	    /// <summary>
	    /// Each access builds a new spacecraft, so one caller's changes never reach another's copy.
	    /// It is an aiming turret with one slot at the origin carrying one weapon, turning toward
	    /// the player at angular speed 25.
	    /// </summary>
	    public static System.Models.Spacecraft.Spacecraft Simple => new System.Models.Spacecraft.Spacecraft
		{
			Name = "HiveSimple",
			Type = SpacecraftType.Hive,
			Slots = new System.Models.Spacecraft.Slots
			{
				new System.Models.Spacecraft.Slot { X = 0, Y = 0 }
			},
			EnemyConfiguration = new System.Models.EnemyConfiguration
			{
				Model = EnemyModel.Turret,
				SubModel = EnemySubModel.AimingTurret,
				Turret = new TurretBehaviour
				{
					TurretWeapons = new[]
					{
						new System.Models.Spacecraft.TurretSpacecraftWeapon
						{
							Count = 1,
							WeaponName = "W.A.S.P.",
							Slots = new System.Models.Spacecraft.Slots
							{
								new System.Models.Spacecraft.Slot {X = 0, Y = 0}
							}
						}
					},
					Rotation = new RotationBehaviour
					{
						AngularSpeed = 25,
						LookAtPlayer = true
					}
				},
				RotationDegrees = 90f
			},
			NotPlayable = true
		};

		/// <summary>
		/// Like Simple, this is a new instance on each access, but it has no enemy model, submodel
		/// or slots, only its name, type and rotation.
		/// </summary>
		public static System.Models.Spacecraft.Spacecraft Larva => new System.Models.Spacecraft.Spacecraft
		{
			Name = "HiveLarva",
			Type = SpacecraftType.Hive,
			EnemyConfiguration = new System.Models.EnemyConfiguration
			{
				Model = EnemyModel.None,
				SubModel = EnemySubModel.None,
				RotationDegrees = 90f
			},
			NotPlayable = true
		};

		public int CurrentStage
		{
			get
			{
				return _currentStage;
			}
			set
			{
				_currentStage = value;
				// Past the last stage only the index is stored, and the per-stage properties keep
				// the last stage's values. Example on Medium: setting 1 gives threshold 40, delay
				// 5.5, speed 3.0 and fire period 4.4, while setting 3 leaves threshold 0, delay
				// 4.75 and speed 3.25 from stage 2.
				if (value > NumberOfStages - 1) return;

				NextHealthThreshold = _difficulty.HealthStages[value];
				SpawnDelay = _difficulty.SpawnDelays[value];
				Speed = _difficulty.Speeds[value];
				EnemyFiringConfiguration = _difficulty.EnemyFiringConfigurations[value];
			}
		}

		private void SetSpacecraft()
		{
			// The boss spacecraft takes only its health from the table; the per-stage stats live
			// on this object instead.
			Spacecraft = new System.Models.Spacecraft.Spacecraft
			{
				Name = "TheHive",
				DisplayName = "The Hive",
				Type = SpacecraftType.Boss,
				Health = _difficulty.Health
			};
		}

		private void SetDifficulty(BossDifficulty difficulty)
		{
			// Maps each of the five difficulty levels to its own table. The levels differ in
			// thresholds, spawn delays, speeds, single health, larva-kill damage and firing
			// timings, while Health is 100 in all of them.
			switch (difficulty)
			{
				case BossDifficulty.VeryEasy:
					_difficulty = new HiveBossVeryEasy();
					break;

				case BossDifficulty.Easy:
					_difficulty = new HiveBossEasy();
					break;

				case BossDifficulty.Medium:
					_difficulty = new HiveBossMedium();
					break;

				case BossDifficulty.Hard:
					_difficulty = new HiveBossHard();
					break;

				case BossDifficulty.VeryHard:
					_difficulty = new HiveBossVeryHard();
					break;
			}
		}

		/// <summary>
		/// Each table's array properties use expression bodies with new[], so every read allocates
		/// a fresh array and changes made to it never reach the table.
		/// </summary>
		private class HiveBossVeryEasy : IHiveBossDifficulty
		{
			/// <summary>
			/// Thresholds for stages 0, 1 and 2; index i of each array in a table belongs to the
			/// same stage.
			/// </summary>
			public int[] HealthStages => new[] { 70, 30, 0 };
			public float[] SpawnDelays => new[] { 6.5f, 6.0f, 5.0f };
			public float[] Speeds => new[] { 2.25f, 2.5f, 2.75f };
		    public int Health => 100;
		    public int SingleHealth => 15;
			public float DamagePerLarvaKill => 5f;
		    /// <summary>
		    /// Within each table the fire period shortens with each stage, from 5.0 to 4.5 here,
		    /// and every entry fires single shots after an initial delay of 2.
		    /// </summary>
		    public EnemyFiringConfiguration[] EnemyFiringConfigurations => new[]
		    {
		        new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 5.0f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 4.75f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 4.5f
		        }
		    };
        }

		private class HiveBossEasy : IHiveBossDifficulty
        {
            public int[] HealthStages => new[] { 35, 15, 0 };
			public float[] SpawnDelays => new[] { 6.5f, 6.0f, 5.0f };
			public float[] Speeds => new[] { 2.25f, 2.5f, 2.75f };
			public int Health => 100;
		    public int SingleHealth => 15;
			public float DamagePerLarvaKill => 5f;
		    public EnemyFiringConfiguration[] EnemyFiringConfigurations => new[]
		    {
		        new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 5.0f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 4.75f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 4.5f
		        }
		    };
        }

		private class HiveBossMedium : IHiveBossDifficulty
        {
            public int[] HealthStages => new[] { 75, 40, 0 };
			public float[] SpawnDelays => new[] { 6.0f, 5.5f, 4.75f };
			public float[] Speeds => new[] { 2.75f, 3.0f, 3.25f };
			public int Health => 100;
		    public int SingleHealth => 39;
			public float DamagePerLarvaKill => 4f;
		    public EnemyFiringConfiguration[] EnemyFiringConfigurations => new[]
		    {
		        new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 4.65f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 4.4f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 2f,
		            FirePeriod = 4.15f
		        }
		    };
        }


		private class HiveBossHard : IHiveBossDifficulty
        {
            public int[] HealthStages => new[] { 80, 50, 0 };
			public float[] SpawnDelays => new[] { 5.0f, 4.5f, 4.0f };
			public float[] Speeds => new[] { 3.4f, 3.6f, 3.8f };
			public int Health => 100;
		    public int SingleHealth => 60;
			public float DamagePerLarvaKill => 4f;
		    public EnemyFiringConfiguration[] EnemyFiringConfigurations => new[]
		    {
		        new EnemyFiringConfiguration
		        {
		            // Hard is the first table to shorten the initial fire delay as well, from 1.5
		            // in the first two stages to 1.0 in the last.
		            FireSingle = true,
		            InitialFireDelay = 1.5f,
		            FirePeriod = 4.0f
		        },
		        new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 1.5f,
		            FirePeriod = 3.8f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 1.0f,
		            FirePeriod = 3.5f
		        }
		    };
        }

		private class HiveBossVeryHard : IHiveBossDifficulty
        {
            public int[] HealthStages => new[] { 80, 50, 0 };
			public float[] SpawnDelays => new[] { 4.3f, 3.7f, 3.2f };
			public float[] Speeds => new[] { 3.9f, 4.35f, 4.85f };
			public int Health => 100;
		    public int SingleHealth => 130;
			public float DamagePerLarvaKill => 3f;
		    public EnemyFiringConfiguration[] EnemyFiringConfigurations => new[]
		    {
		        new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 1.0f,
		            FirePeriod = 3.2f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 1.0f,
		            FirePeriod = 3.0f
		        }, 
                new EnemyFiringConfiguration
		        {
		            FireSingle = true,
		            InitialFireDelay = 0.8f,
		            FirePeriod = 2.5f
		        }
		    };
        }

		/// <summary>
		/// Contract that each difficulty table fills; the array members are indexed by stage and
		/// must line up with HealthStages.
		/// </summary>
		private interface IHiveBossDifficulty
		{
			float[] SpawnDelays { get; }
			float[] Speeds { get; }
		    int Health { get; }
            int SingleHealth { get; }
			float DamagePerLarvaKill { get; }
			int[] HealthStages { get; }
			EnemyFiringConfiguration[] EnemyFiringConfigurations { get; }
		}
	}
}
