/*
 * Builds a five-ship V formation of simple classic enemies that use the level-two firing
 * configuration at speed 3, and adds two extra ships. The GetRestOfFormation override receives the
 * formation's ship. It creates one ship with a different name when one exists, plus a new copy of
 * the formation ship. It then gives both ships paths that start to the right of the middle-right
 * spawn point.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public class DiamondClassicFormation : SpacecraftOnCenterOfVFormationBase
	{
		public DiamondClassicFormation()
			: base(-1, new SpacecraftOnCenterVFormationConfiguration {NumberOfShips = 5,
                            EnemyFiringConfiguration = Model.FormationConfiguration.LevelTwoFiringConfig,
                            EnemyModel = EnemyModel.Simple,
                            EnemySubModel = EnemySubModel.Classic,
                            Speed = 3})
		{
		}

		protected override IEnumerable<Spacecraft> GetRestOfFormation(Spacecraft formationSpacecraft, LevelGenerationOptions options)
		{
			// This ship may fall back to the formation ship's own name when no other enemy of the
			// model exists.
			var classicSpacecraft1 = GetSpacecraftDifferentOf(formationSpacecraft, options, Configuration.EnemyModel);
			var classicSpacecraft2 = SpacecraftController.GetNewSpacecraft(formationSpacecraft.Name);

			const float startingYPosition = 3f;

			// The constant is added to X, not Y. With Xoffset at 1.5, the different ship starts 3
			// units right of the spawn point and the copy starts 4.5 units right.
			classicSpacecraft1.EnemyConfiguration.Path = GetPathing(ScreenHelpers.MiddleRightSpawnPoint + new Vector2(startingYPosition, 0));
			classicSpacecraft2.EnemyConfiguration.Path = GetPathing(ScreenHelpers.MiddleRightSpawnPoint + new Vector2(startingYPosition + Xoffset, 0));

			// Only the different ship gets its speed copied from the formation ship.
			classicSpacecraft1.Speed = formationSpacecraft.Speed;

			// The copy comes first and the different ship second.
			return new[] { classicSpacecraft2, classicSpacecraft1 };
		}
	}
}
