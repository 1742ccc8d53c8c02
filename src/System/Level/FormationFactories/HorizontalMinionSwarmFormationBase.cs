/*
 * Configures a minion swarm in which the spacecraft for index idx follows a
 * LinearHorizontalTransientPath built from Configuration.SpawningAreas[idx]. Any spacecraft whose
 * path starts at negative x is turned 180 degrees, and every other rotation is left untouched.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public class HorizontalMinionSwarmFormationBase : TransientLinearMinionSwarmFormationBase
	{
		protected HorizontalMinionSwarmFormationBase(int minLevel, SwarmFormationConfiguration configuration) : base(minLevel, configuration)
		{
		}

		protected override void GetPath(Spacecraft spacecraft, int idx)
		{
			spacecraft.EnemyConfiguration.Path = new LinearHorizontalTransientPath(Configuration.SpawningAreas[idx]);
		}

		protected override void GetRotation(Spacecraft spacecraft)
		{
			if (spacecraft.EnemyConfiguration.Path.StartingPoint.x < 0)
			{
				spacecraft.EnemyConfiguration.RotationDegrees = 180;
			}
		}
	}
}
