/*
 * Builds the Bally boss at five difficulty levels. Each GenerateX method fills a BallyBossData
 * with health, firing configurations S1 to S4, a Stages split, a Stage4Interval and a speed, then
 * calls Generate. Generate assembles the boss with a fixed strafing path, four slots and four
 * weapons fetched by name from the injected WeaponController, applies the data and wraps the boss
 * in a BallySpawner. None of the GenerateX methods read their options or config arguments.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
	public class BallyFormation : IBossFormationFactory
	{
		/// <summary>
		/// Filled by injection, not by this class. Generate calls it once per weapon, so it must be
		/// set before any GenerateX runs, or the first GetNewWeapon call throws a
		/// NullReferenceException.
		/// </summary>
		[Inject]
		public WeaponController WeaponController { get; set; }

		public int MinLevel => 1;

		/// <summary>
		/// Only options.Level is passed on to GenerateBossData; nothing else in options is read on
		/// this path.
		/// </summary>
		public IFormationSpawner Create(LevelGenerationOptions options)
		{
			return this.GenerateBossData(options.Level);
		}

		public string BossName => "Bally";

		public string BossId => "Bally";

		/// <summary>
		/// Every difficulty shares this body: the path, slots and weapons are fixed, and only
		/// bossData varies. The weapon order matters because the NonDestructive flag below is set
		/// by index.
		/// </summary>
		public IFormationSpawner Generate(BallyBossData bossData) {
			var boss = new Bally 
			{
				Type = SpacecraftType.Boss,
				EnemyConfiguration = new EnemyConfiguration
				{
					Path = new VerticalStrafingPath(new Vector3(15, 0), 0.8f, 0.75f)
				},
				Slots = new Slots(new Slot[] 
				{
					new Slot
					{
						// The first two slots mirror each other across x = 0, and the last two sit
						// on the centre line, higher up.
						X = 0.847f,
						Y = 2.166f
					},
					new Slot
					{
						X = -0.847f,
						Y = 2.166f
					},
					new Slot
					{
						X = 0f,
						Y = 2.53f
					},
					new Slot
					{
						X = 0f,
						Y = 3f
					}
				}),
				Loadout = new Loadout(new Weapon[] 
				{
					WeaponController.GetNewWeapon("Lightning Ball"),
					WeaponController.GetNewWeapon("FollowBall"),
					WeaponController.GetNewWeapon("GridCluster"),
					WeaponController.GetNewWeapon("BallyBall")
				})
			};

			// Index 3 is the fourth weapon in the array above, the one fetched as "BallyBall".
			// Reordering that array moves this flag onto a different weapon.
			boss.Loadout[3].NonDestructive = true;
			// bossData is applied only after the path, slots and loadout exist, so SetData works
			// on the complete boss.
			boss.SetData(bossData);

			return new BallySpawner(boss);
		}

		public IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
		{
			// Lowest tier, with 1900 health and the longest firing periods. S1 stays at 0.75 in
			// every tier, so difficulty comes from health and the S2 to S4 periods, which shrink
			// from 2.5/4/2 here to 1.75/2/1 on hard.
			var data = new BallyBossData 
			{
				Health = 1900,
				S1FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 0.75f
				},
				S2FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 2.5f
				},
				S3FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 4f
				},
				S4FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 2f
				},
				Stage4Interval = 10,
				Stages = new [] { 0.3f, 0.2f, 0.1f, 0.3f },
				Speed = 2f
			};

			return Generate(data);
		}

		public IFormationSpawner GenerateEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
		{
			var data = new BallyBossData 
			{
				Health = 3800,
				S1FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 0.75f
				},
				S2FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 2
				},
				S3FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 3
				},
				S4FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 1.5f
				},
				Stage4Interval = 10,
				Stages = new [] { 0.15f, 0.3f, 0.25f, 0.3f },
				Speed = 2f
			};

			return Generate(data);			
		}

		public IFormationSpawner GenerateMedium(LevelGenerationOptions options, FormationAutoConfigOptions config)
		{
			// Medium and hard share this Stages split {0.1, 0.3, 0.3, 0.3} and the S1 and S2
			// periods. Hard differs by having more health and S3/S4 periods of 2 and 1 instead of
			// 2.5 and 1.25.
			var data = new BallyBossData 
			{
				Health = 8000,
				S1FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 0.75f
				},
				S2FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 1.75f
				},
				S3FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 2.5f
				},
				S4FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 1.25f
				},
				Stage4Interval = 10,
				Stages = new [] { 0.1f, 0.3f, 0.3f, 0.3f },
				Speed = 2f
			};

			return Generate(data);		
		}

		public IFormationSpawner GenerateHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
		{
			var data = new BallyBossData 
			{
				Health = 18000,
				S1FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 0.75f
				},
				S2FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 1.75f
				},
				S3FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 2f
				},
				S4FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 1f
				},
				Stage4Interval = 10,
				Stages = new [] { 0.1f, 0.3f, 0.3f, 0.3f },
				Speed = 2f
			};

			return Generate(data);			
		}

		public IFormationSpawner GenerateVeryHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
		{
			// Very hard keeps hard's firing periods. It raises health to 30000, shortens
			// Stage4Interval from 10 to 8, reshapes Stages and raises Speed from 2 to 3.
			var data = new BallyBossData {
				Health = 30000,
				S1FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 0.75f
				},
				S2FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 1.75f
				},
				S3FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 2f
				},
				S4FiringConfiguration = new EnemyFiringConfiguration
				{
					FireSingle = true,
					FirePeriod = 1f
				},
				Stage4Interval = 8,
				Stages = new [] { 0.1f, 0.3f, 0.4f, 0.2f },
				Speed = 3
			};

			return Generate(data);	
		}
	}
}
