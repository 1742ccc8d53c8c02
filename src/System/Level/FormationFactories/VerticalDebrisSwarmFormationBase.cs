/*
 * Configures each debris spacecraft of a vertical swarm: a straight vertical transient path from
 * the spawning area at its index, the debris configuration's PerpendicularTo setting, and a facing
 * of -90 or 90 degrees chosen by which side of y = 0 the path starts on.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class VerticalDebrisSwarmFormationBase : TransientLinearSwarmFormationBase
    {
        /// <summary>
        /// Holds the debris-specific configuration for PerpendicularTo; spawning areas and the
        /// look-at flag come from the inherited Configuration.
        /// </summary>
        private readonly DebrisSwarmFormationConfiguration _configuration;

        protected VerticalDebrisSwarmFormationBase(int minLevel, DebrisSwarmFormationConfiguration configuration) : base(minLevel, configuration)
        {
            _configuration = configuration;
        }

        protected override void GetPath(Spacecraft spacecraft, int idx)
        {
            spacecraft.EnemyConfiguration.Path = new LinearVerticalTransientPath(Configuration.SpawningAreas[idx]);
            spacecraft.EnemyConfiguration.PerpendicularTo = _configuration.PerpendicularTo;
        }

        protected override void GetRotation(Spacecraft spacecraft)
        {
            if (Configuration.LookAtPlayer)
                spacecraft.EnemyConfiguration.Rotation = new RotationBehaviour
                {
                    LookAtPlayer = true
                };

            // Reads the Path assigned in GetPath, so that must already be set; e.g. a start y of
            // -3 gives -90, while a start y of 0 or above gives 90.
            if (spacecraft.EnemyConfiguration.Path.StartingPoint.y < 0)
                spacecraft.EnemyConfiguration.RotationDegrees = -90;
            else
                spacecraft.EnemyConfiguration.RotationDegrees = 90;
        }
    }
}
