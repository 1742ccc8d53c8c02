/*
 * A light step-wave minion swarm with 15 minions per area from the single WideRightSide area, a
 * spawning rate of 1.5 and level-one firing. Paths and rotation come from
 * HorizontalStepWaveMinionSwarmFormationBase.
 */
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Level.FormationFactories.Objects;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
	public class HorizontalStepWaveMinionSwarmFormationLight : HorizontalStepWaveMinionSwarmFormationBase
	{
		public HorizontalStepWaveMinionSwarmFormationLight()
			: base(-1, new MinionSwarmFormationConfiguration()
			{
				NumberOfMinionsPerArea = 15,
				SpawningRate = 1.5f,
				SpawningAreas = new[] { SpawningAreas.WideRightSide },
				EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
			})
		{
		}
	}
}
