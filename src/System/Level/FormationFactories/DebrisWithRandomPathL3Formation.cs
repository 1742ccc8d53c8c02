/*
 * Sets up a debris formation of 40 deserted-debris enemies that spawn every 0.2 seconds at a
 * target speed of 4.5. Its minimum level is -1, the same value as FormationHelpers.NoLevel, and
 * the base class does the rest of the work.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using System;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public class DebrisWithRandomPathL3Formation : DebrisWithRandomLinearPathFormationBase
	{
		public DebrisWithRandomPathL3Formation()
			: base(-1)
		{
			FormationConfiguration = new FormationConfiguration {
				Count = 40,
				EnemySubModel = EnemySubModel.DesertedDebris,
				TargetSpeed = 4.5f,
				SpawnInterval = 0.2f
			};
		}
	}
}
