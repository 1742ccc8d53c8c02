/*
 * Works like DiamondClassicFormation: a five-ship classic V at speed 3 using the level-two firing
 * configuration, plus two extra ships placed 3 and 4.5 units right of the middle-right spawn
 * point. The difference is that the different-named ship is given a rotation behaviour that turns
 * it toward the player. The copy of the formation ship keeps its own rotation.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public class DiamondClassicWithLookAtInCenterFormation : SpacecraftOnCenterOfVFormationBase
	{
		public DiamondClassicWithLookAtInCenterFormation()
			: base(-1, new SpacecraftOnCenterVFormationConfiguration {NumberOfShips = 5,
                            EnemyFiringConfiguration = Model.FormationConfiguration.LevelTwoFiringConfig,
                            EnemyModel = EnemyModel.Simple,
                            EnemySubModel = EnemySubModel.Classic,
                            Speed = 3})
		{
		}

		protected override IEnumerable<Spacecraft> GetRestOfFormation(Spacecraft formationSpacecraft, LevelGenerationOptions options)
		{
			var classicSpacecraft1 = GetSpacecraftDifferentOf(formationSpacecraft, options, Configuration.EnemyModel);
			var classicSpacecraft2 = SpacecraftController.GetNewSpacecraft(formationSpacecraft.Name);

            const float startingYPosition = 3f;

			// The offset is applied to X despite the constant's name. For example, 3 gives the
			// first ship its start, and 3 + Xoffset gives 4.5 for the second.
			classicSpacecraft1.EnemyConfiguration.Path = GetPathing(ScreenHelpers.MiddleRightSpawnPoint + new Vector2(startingYPosition, 0));
			classicSpacecraft2.EnemyConfiguration.Path = GetPathing(ScreenHelpers.MiddleRightSpawnPoint + new Vector2(startingYPosition + Xoffset, 0));

			// This replaces any rotation behaviour the new ship had, and applies only to the
			// different-named ship.
			classicSpacecraft1.EnemyConfiguration.Rotation = new RotationBehaviour {
				LookAtPlayer = true
			};
			classicSpacecraft1.Speed = formationSpacecraft.Speed;

			return new[] { classicSpacecraft2, classicSpacecraft1 };
		}
	}
}
