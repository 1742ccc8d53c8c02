/*
 * Same minion-swarm setup as the straight horizontal variant, except that each spacecraft takes a
 * RampingHorizontalFromRightTransientPath built from the spawning area at its index. The
 * 180-degree turn for paths starting at negative x is still applied, whatever the path type.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public class HorizontalRampingMinionSwarmFormationBase : TransientLinearMinionSwarmFormationBase
	{
		protected HorizontalRampingMinionSwarmFormationBase(int minLevel, SwarmFormationConfiguration configuration) : base(minLevel, configuration)
		{
		}

		protected override void GetPath(Spacecraft spacecraft, int idx)
		{
			spacecraft.EnemyConfiguration.Path = new RampingHorizontalFromRightTransientPath(Configuration.SpawningAreas[idx]);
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
