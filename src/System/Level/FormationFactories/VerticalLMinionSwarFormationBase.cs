/*
 * Gives each minion a VerticalLTransientPath built from the spawning area at its index, and turns
 * it 180 degrees when that path starts left of x = 0.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class VerticalLMinionSwarFormationBase : TransientLinearMinionSwarmFormationBase
    {


        protected VerticalLMinionSwarFormationBase(int minLevel, SwarmFormationConfiguration configuration)
            : base(minLevel, configuration)
        {

        }

        protected override void GetPath(Spacecraft spacecraft, int idx)
        {
            spacecraft.EnemyConfiguration.Path = new VerticalLTransientPath(Configuration.SpawningAreas[idx]);
        }

        protected override void GetRotation(Spacecraft spacecraft)
        {
            // Only the left case is written: a start of x = -5 gives 180, but x = 0 or more leaves
            // RotationDegrees at whatever value it already held.
            if (spacecraft.EnemyConfiguration.Path.StartingPoint.x < 0) //Left
                spacecraft.EnemyConfiguration.RotationDegrees = 180;
        }
    }
}
