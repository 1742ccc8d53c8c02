/*
 * Provides helpers for formation factories: choosing enemy ships from SpacecraftController,
 * placing them, and balancing them before they spawn. GetEnemies, GetMinions and GetSpacecrafts
 * all return new copies of FormationConfiguration.OverrideEnemyName when it is set. Otherwise they
 * filter the controller's catalogue. GetEnemies and GetSpacecrafts turn each pick into a new
 * instance by name, while GetMinions returns the catalogue entries it filtered. Balance applies
 * loadout, then firing configuration, then health, and each step is gated by a
 * FormationAutoConfigOptions flag. The controllers and PathFactory are filled by StrangeIoC
 * property injection and must be set before these helpers run.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using strange.extensions.command.api;
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using Newtonsoft.Json;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public abstract class FormationFactoryHelpersBase : IFormationFactory
	{
		[Inject]
		public SpacecraftController SpacecraftController { get; set; }

		[Inject]
		public WeaponController WeaponController { get; set; }

		[Inject]
		public PathFactory PathFactory { get; set; }

		/// <summary>
		/// Each constructor shown here passes -1.
		/// </summary>
		public int MinLevel { get; protected set; }
		public FormationConfiguration FormationConfiguration { get; set; }

		public abstract IFormationSpawner Create(LevelGenerationOptions options);

		public abstract IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config);

		/// <summary>
		/// Returns a random float from the level interval, raised to at least 1. For example, with
		/// an interval of 0.5 to 2, a draw of 0.7 gives 1 and a draw of 1.6 stays 1.6.
		/// </summary>
		protected float GetDifficultyMultiplier(LevelGenerationOptions options)
		{
			var multiplier = Random.Range(options.FormationLevelInterval.Start, options.FormationLevelInterval.End);
			return multiplier > 1 ? multiplier : 1;
		}

		protected List<Spacecraft> GetEnemies(LevelGenerationOptions options, EnemyModel model, EnemySubModel subModel = EnemySubModel.None, int spacecraftCount = 10)
		{
			if (FormationConfiguration != null && !string.IsNullOrEmpty(FormationConfiguration.OverrideEnemyName))
			{
				return CreateNewSpacecraftsOf(FormationConfiguration.OverrideEnemyName, spacecraftCount);
			}

			ApplyChangedBaseOnEnemies(options, model, subModel);

			// Take caps the result at spacecraftCount. Each pick becomes a new instance through
			// GetNewSpacecraft, so the balancing steps change the copies rather than the catalogue
			// entries.
			return SpacecraftController.GetEnemies(model, subModel)
				.FilterForbiddenSceneries(options.SceneryType)
                .InfiniteShuffle()
                .Take(spacecraftCount)
				.Select(s => SpacecraftController.GetNewSpacecraft(s.Name))
				.ToList();
		}

		/// <summary>
		/// The override path returns exactly one ship. Otherwise it returns every matching
		/// catalogue entry, with no count and no new instances.
		/// </summary>
		protected List<Spacecraft> GetMinions(LevelGenerationOptions options)
		{
			if (FormationConfiguration != null && !string.IsNullOrEmpty(FormationConfiguration.OverrideEnemyName))
			{
				return CreateNewSpacecraftsOf(FormationConfiguration.OverrideEnemyName, 1);
			}

			// Simple/Minion is the default pair; each part is replaced only when the configuration
			// sets a value other than None.
			var model = EnemyModel.Simple;
			var subModel = EnemySubModel.Minion;

			if (FormationConfiguration.EnemyModel != EnemyModel.None)
			{
				model = FormationConfiguration.EnemyModel;
			}

			if (FormationConfiguration.EnemySubModel != EnemySubModel.None)
			{
				subModel = FormationConfiguration.EnemySubModel;
			}

			var enemies = SpacecraftController.GetEnemies(model, subModel)
				.FilterForbiddenSceneries(options.SceneryType)
				.ToList();

			var filteredEnemies = new List<Spacecraft>();

			// Only levels 1 to 4 with the Minion submodel narrow the list by weapon. For example,
			// level 3 keeps minions that have a Cannon/Shotgun weapon, while level 5 or another
			// submodel keeps every enemy.
			if (options.Level <= _minionSelectionParams.Length && subModel == EnemySubModel.Minion)
			{
				// Levels are 1-based, so level 1 reads index 0.
				var spacecraftFilter = _minionSelectionParams[options.Level - 1];

				filteredEnemies.AddRange(
					enemies.Where(spacecraft => spacecraft.EnemyConfiguration.Weapons.HasWeaponOfTypeAndSubtype(spacecraftFilter.Item1, spacecraftFilter.Item2))
				);
			}
			else
			{
				filteredEnemies.AddRange(enemies);
			}

			return filteredEnemies;
		}

		static void ApplyChangedBaseOnEnemies(LevelGenerationOptions options, EnemyModel model, EnemySubModel subModel)
		{
		}

		/// <summary>
		/// Order matters: the loadout is set before the firing configuration, and health comes
		/// last, built from the ship's current Health.
		/// </summary>
		public void Balance(LevelGenerationOptions options, Spacecraft spacecraft, FormationAutoConfigOptions config)
		{
			ApplyLoadout(spacecraft, config);
			ApplyFiringConfiguration(spacecraft, FormationConfiguration, config);
			ApplyHealth(spacecraft, options, config);
		}

		/// <summary>
		/// Scales each ship's current health. For example, 40 health with a multiplier of 1.5
		/// becomes 60.
		/// </summary>
		public void IncreaseHealth(IEnumerable<Spacecraft> spacecrafts, float multiplier)
		{
			foreach (var spacecraft in spacecrafts)
			{
				var newHealth = spacecraft.Health * multiplier;
				spacecraft.SetHealth(newHealth);
			}
		}

		/// <summary>
		/// Picks ships whose RAM lies between 0 and the player's RAM times the difficulty
		/// multiplier, leaving out the Bomber, Vomiter and Other submodels.
		/// </summary>
		protected List<Spacecraft> GetSpacecrafts(LevelGenerationOptions options, float difficultyMultiplier, EnemyModel model = EnemyModel.None, EnemySubModel subModel = EnemySubModel.None, int spacecraftCount = 1)
		{
			if (FormationConfiguration != null && !string.IsNullOrEmpty(FormationConfiguration.OverrideEnemyName))
			{
				return CreateNewSpacecraftsOf(FormationConfiguration.OverrideEnemyName, spacecraftCount);
			}

			var playerHealth = options.PlayerSpacecraft.Ram;
			// The cast truncates. For example, a multiplier of 1.5 and player RAM of 25 give 37.
			var maxRamCap = (int)(difficultyMultiplier * playerHealth);

			var minRamCap = 0;

			var validEnemies = SpacecraftController.GetSpacecrafts(minRamCap, maxRamCap, model, subModel);
			// An empty result is only logged. The method then goes on and can return an empty
			// list.
			if(validEnemies.Count == 0)
			{
				Debug.LogError("Failed getting spacecraft model [" + model + "] and type [" + subModel + "]\nWith RAM interval [" + minRamCap + " , " + maxRamCap + "]");
			}

			// The catalogue is queried a second time here; the first query's result is used only
			// for the log check above.
			return SpacecraftController.GetSpacecrafts(minRamCap, maxRamCap, model, subModel)
				.Where(s => s.EnemyConfiguration.SubModel != EnemySubModel.Bomber
				            && s.EnemyConfiguration.SubModel != EnemySubModel.Vomiter
				            && s.EnemyConfiguration.SubModel != EnemySubModel.Other)
				.FilterForbiddenSceneries(options.SceneryType)
                .InfiniteShuffle()
                .Take(spacecraftCount)
				.Select(s => SpacecraftController.GetNewSpacecraft(s.Name))
				.ToList();
		}

		/// <summary>
		/// A count of zero or less yields an empty list.
		/// </summary>
		protected List<Spacecraft> CreateNewSpacecraftsOf(string name, int count)
		{
			var spacecrafts = new List<Spacecraft>();

			for (var i = 0; i < count; i++)
			{
				spacecrafts.Add(SpacecraftController.GetNewSpacecraft(name));
			}

			return spacecrafts;
		}

		/// <summary>
		/// Only the ship's name is used; each copy comes fresh from GetNewSpacecraft.
		/// </summary>
		protected List<Spacecraft> CreateNewSpacecraftsOf(Spacecraft c, int count)
		{
			var spacecrafts = new List<Spacecraft>();

			for (var i = 0; i < count; i++)
			{
				spacecrafts.Add(SpacecraftController.GetNewSpacecraft(c.Name));
			}

			return spacecrafts;
		}

		protected Spacecraft GetSpacecraftDifferentOf(Spacecraft formationSpacecraft, LevelGenerationOptions options, EnemyModel model)
		{
			// The shuffle makes the pick random among enemies of the model whose name differs from
			// the formation ship's name.
			var spacecraft = CollectionHelpers.Shuffle(SpacecraftController.GetEnemies(model))
                .FirstOrDefault(s => s.Name != formationSpacecraft.Name);

			// No other spacecraft was found, use another of the same type
			if (spacecraft == null)
			{
				spacecraft = formationSpacecraft;
			}

			// A new instance is returned even in the fallback case, so the caller never shares the
			// formation ship itself.
			return SpacecraftController.GetNewSpacecraft(spacecraft.Name);
		}

		protected void ApplyLoadout(Spacecraft spacecraft, FormationAutoConfigOptions options)
		{
			if (!options.SetWeapons)
			{
				return;
			}

			// Every missile projectile whose name starts with "Missile" gets "E" appended. For
			// example, "MissileBasic" becomes "MissileBasicE".
			WeaponController.ApplyAutoLoadout(spacecraft);

			foreach (var weapon in spacecraft.Loadout.Where(t => t.Type == WeaponType.Missile))
			{
				if (weapon.Projectile.Name.StartsWith("Missile"))
				{
					weapon.Projectile.Name += "E";
				}
			}
		}

		protected void ApplyFiringConfiguration(Spacecraft spacecraft, FormationConfiguration config, FormationAutoConfigOptions options)
		{
			// The step does nothing when the formation has no firing configuration or the flag is
			// off.
			if (config == null || config.EnemyFiringConfiguration == null || !options.SetEnemyFiringConfiguration)
			{
				return;
			}
			
			// An existing configuration is kept only when Replace is false. Otherwise the
			// formation's object is assigned to the ship.
			if(spacecraft.EnemyFiringConfiguration == null || options.ReplaceEnemyFiringConfiguration)
			{
				spacecraft.EnemyFiringConfiguration = config.EnemyFiringConfiguration;
			}
		}

		protected void ApplyFiringConfigurationToTurrets(TurretBehaviour turret, EnemyFiringConfiguration firingConfig)
		{
			// The array always matches the number of turret weapons, and every slot holds the same
			// firing configuration.
			turret.TurretFiringConfigurations = new EnemyFiringConfiguration[turret.TurretWeapons.Length];
			for (int i = 0; i < turret.TurretWeapons.Length; i++)
			{
				turret.TurretFiringConfigurations[i] = firingConfig;
			}
		}

		/// <summary>
		/// Returns copies of the ship, spread evenly in a vertical line from +maxY to -maxY of the
		/// world height. Each copy gets a path from the far right spawn point to a static point.
		/// </summary>
		protected IEnumerable<Spacecraft> GetStaticSpacecraftsOnTheRightSide(Spacecraft spacecraft, int numberOfSpacecrafts, float maxY)
		{
			var spacecrafts = CreateNewSpacecraftsOf(spacecraft, numberOfSpacecrafts);
			var startTopPosition = new Vector2(ScreenHelpers.WorldSize.x * ScreenHelpers.DefaultSpawnMargin, ScreenHelpers.WorldSize.y * maxY);
			var startDownPosition = new Vector2(ScreenHelpers.WorldSize.x * ScreenHelpers.DefaultSpawnMargin, -1 * ScreenHelpers.WorldSize.y * maxY);
			var endTopPosition = new Vector2(ScreenHelpers.WorldSize.x * ScreenHelpers.DefaultStaticMargin, ScreenHelpers.WorldSize.y * maxY);
			var endDownPosition = new Vector2(ScreenHelpers.WorldSize.x * ScreenHelpers.DefaultStaticMargin, -1 * ScreenHelpers.WorldSize.y * maxY);
			var deltaSpawnXY = Vector2.zero;
			var deltaStaticXY = Vector2.zero;
			var spawnStep = Vector2.zero;
			var staticStep = Vector2.zero;

			// With one ship the deltas and steps stay zero, so that ship uses the middle points
			// unchanged; this also avoids dividing by zero.
			if (numberOfSpacecrafts > 1)
			{
				deltaSpawnXY = startTopPosition - startDownPosition;
				deltaStaticXY = endTopPosition - endDownPosition;
				spawnStep = deltaSpawnXY / (numberOfSpacecrafts - 1);
				staticStep = deltaStaticXY / (numberOfSpacecrafts - 1);
			}

			for (var i = 0; i < numberOfSpacecrafts; i++)
			{
				// For example, with 3 ships, a world height of 10 and maxY 0.4, the spread is 8
				// and the step is 4. Adding half the spread gives Y offsets of +4, 0 and -4. The
				// start and end points share X, so only Y shifts.
				var currentSpawnStep = i * spawnStep;
				var currentStaticStep = i * staticStep;
				spacecrafts[i].EnemyConfiguration.Path = new LinearHorizontalToStaticPath(
					ScreenHelpers.MiddleRightFarSpawnPoint - currentSpawnStep + deltaSpawnXY / 2,
					ScreenHelpers.MiddleRightStaticPoint - currentStaticStep + deltaStaticXY / 2);
			}

			return spacecrafts;
		}

		/// <summary>
		/// For each turret weapon, sets the type and subtype, then picks the weapon with the
		/// highest damage at or below the target. When none qualifies, it picks the lowest damage
		/// above the target. For example, with weapons of damage 5, 10 and 20, a target of 12 picks
		/// 10 and a target of 3 picks 5.
		/// </summary>
		protected void SetTurretWeaponsWithTargetDamage(TurretBehaviour turretBehaviour, float damage, WeaponType weaponType, WeaponSubType weaponSubType = WeaponSubType.None)
		{
			foreach (var ts in turretBehaviour.TurretWeapons)
			{
				ts.Type = weaponType;
				ts.SubType = weaponSubType;

				// Gets weapon with lower damage than required
				var weaponInventoryForTurret = WeaponController.GetAllWeapons().Where(
					w => w.Type == weaponType &&
					     w.SubType == weaponSubType &&
					     w.Projectile.Damage <= damage
				);
				var weapon = weaponInventoryForTurret.OrderByDescending(w => w.Projectile.Damage).FirstOrDefault();

				// If no weapon is lower, the one with least damage is chosen
				// This assumes the least damage is greater than the required
				if (weapon == null)
				{
					weaponInventoryForTurret = WeaponController.GetAllWeapons().Where(
						w => w.Type == weaponType &&
						     w.SubType == weaponSubType &&
						     w.Projectile.Damage >= damage
					);
					// First throws InvalidOperationException when no weapon of this type and
					// subtype exists.
					weapon = weaponInventoryForTurret.OrderBy(w => w.Projectile.Damage).First();
				}

				ts.WeaponName = weapon.Name;
			}
		}
		
		/// <summary>
		/// Rebuilds health from the current value, the level and the player's relative power. For
		/// example, Health 250, Level 2 and RelativePower 1 give 250 / 10 + 2 = 27. Then 27 × 2^0.9
		/// (≈1.866) × 2^0.6 (≈1.516) ≈ 76.4.
		/// </summary>
		protected void ApplyHealth(Spacecraft s, LevelGenerationOptions options, FormationAutoConfigOptions config)
		{
			if (!config.SetHealth)
			{
				return;
			}
			
			// The cast applies before the division, so this is integer division. For example,
			// 259.9 gives 25.
			var generalScrapValue = (int)s.Health / 10;
			
			generalScrapValue += options.Level;
			var levelMod = Mathf.Pow(options.PlayerSpacecraft.RelativePower * 2, 0.6f);
			// Math.Max keeps the level factor at least 1, so level 0 or 1 multiplies by 1.
			var finalValue = generalScrapValue * Math.Max(1, Mathf.Pow(options.Level, 0.9f)) * levelMod;
			
			s.Health = finalValue;
			// Current, maximum and initial health all end up equal.
			s.MaxHealth = s.InitialHealth = finalValue;
		}

		/// <summary>
		/// Turns off every automatic step for a formation that sets its ships up itself.
		/// </summary>
		protected static void DisableAutoConfigOptions(FormationAutoConfigOptions config)
		{
			config.SetHealth = false;
			config.SetWeapons = false;
			config.SetEnemyFiringConfiguration = false;
		}
		
		/// <summary>
		/// The array is indexed by level minus 1, and its four entries cover levels 1 to 4 in
		/// GetMinions.
		/// </summary>
		private readonly IoTuple<WeaponType, WeaponSubType>[] _minionSelectionParams =
		{
			new IoTuple<WeaponType, WeaponSubType>(WeaponType.Cannon, WeaponSubType.Wonky), // L1, Toasters
            new IoTuple<WeaponType, WeaponSubType>(WeaponType.Cannon, WeaponSubType.None), // L2, Cannons...
            new IoTuple<WeaponType, WeaponSubType>(WeaponType.Cannon, WeaponSubType.Shotgun), // L3, Blunderbuss
            new IoTuple<WeaponType, WeaponSubType>(WeaponType.Missile, WeaponSubType.Torpedo) // L4, Tinderboxes
		};
	}
}
