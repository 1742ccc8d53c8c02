/*
 * Places each minion on a straight vertical transient path from the spawning area at its index,
 * and faces it at -90 degrees when that path starts below y = 0, otherwise at 90.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class VerticalMinionSwarmFormationBase : TransientLinearMinionSwarmFormationBase
    {
        
        protected VerticalMinionSwarmFormationBase(int minLevel, SwarmFormationConfiguration configuration)
            : base(minLevel, configuration)
        {

        }

        protected override void GetPath(Spacecraft spacecraft, int idx)
        {
            spacecraft.EnemyConfiguration.Path = new LinearVerticalTransientPath(Configuration.SpawningAreas[idx]);
        }

        protected override void GetRotation(Spacecraft spacecraft)
        { 
            // Rotation is only replaced when LookAtPlayer is set; otherwise any existing Rotation
            // is kept.
            if (Configuration.LookAtPlayer)
                spacecraft.EnemyConfiguration.Rotation = new RotationBehaviour
                {
                    LookAtPlayer = true
                };

            // Depends on GetPath having assigned Path; e.g. a start y of -2 gives -90, and y = 0
            // gives 90.
            if (spacecraft.EnemyConfiguration.Path.StartingPoint.y < 0)
                spacecraft.EnemyConfiguration.RotationDegrees = -90;
            else
                spacecraft.EnemyConfiguration.RotationDegrees = 90;
        }
    }
}
