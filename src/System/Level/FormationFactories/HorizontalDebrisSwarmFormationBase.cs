/*
 * Sets up a debris swarm on straight horizontal transient paths. Each spacecraft gets the path for
 * the spawning area at its index, plus the PerpendicularTo value from the debris-specific
 * configuration. GetRotation reads that path, so it relies on GetPath having run first.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class HorizontalDebrisSwarmFormationBase : TransientLinearSwarmFormationBase
    {
	    /// <summary>
	    /// Kept as the debris-specific type so that GetPath can read PerpendicularTo.
	    /// </summary>
	    private readonly DebrisSwarmFormationConfiguration _configuration;

	    protected HorizontalDebrisSwarmFormationBase(int minLevel, DebrisSwarmFormationConfiguration configuration) : base(minLevel, configuration)
        {
			this._configuration = configuration;
        }

        protected override void GetPath(Spacecraft spacecraft, int idx)
        {
			spacecraft.EnemyConfiguration.Path = new LinearHorizontalTransientPath(Configuration.SpawningAreas[idx]);
			spacecraft.EnemyConfiguration.PerpendicularTo = this._configuration.PerpendicularTo;
        }

        protected override void GetRotation(Spacecraft spacecraft)
		{
			// A path starting at negative x turns the ship 180 degrees, so a start of (-8, 2)
			// gives 180. A start at x = 0 or more leaves RotationDegrees as it was.
			if (spacecraft.EnemyConfiguration.Path.StartingPoint.x < 0)
			{
				spacecraft.EnemyConfiguration.RotationDegrees = 180;
			}
		}
    }
}
