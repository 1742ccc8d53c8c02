/*
 * Builds a strafing line of bombers by reusing one injected bomber formation. For each of Count
 * columns, it points that formation at a new vertical strafing path, copies in the firing
 * configuration, creates it and collects its spacecraft. All collected spacecraft are then spawned
 * together. The two subclasses only fix the bomber type.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public class StrafingBomberFormationBase<T> : FormationFactoryBase<FormationConfiguration> where T : BomberFormationBase
	{
	    private readonly FormationConfiguration _config;

        protected StrafingBomberFormationBase(int minLevel, FormationConfiguration config) : base(minLevel)
        {
            _config = config;
        }

		[Inject]
		public T Formation { get; set; }

		public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
		{
			// Sets SetWeapons to false on the caller's config object, which is also passed into
			// every inner CreateFormation call.
			config.SetWeapons = false;

            var spacecrafts = new List<Spacecraft>();

            // A Count of zero leaves the list empty, so the spawner gets no spacecraft.
            for (int x = 0; x < _config.Count; x++)
            {
                // The same Formation is reused, so its path and firing settings must be set before
                // each CreateFormation call. With MiddleCenterX as m, x = 0, 1 and 2 give x
                // positions 2.5m, 3.7m and 4.9m and last arguments 0.9, 0.7 and 0.5.
                Formation.Configuration.Path = new VerticalStrafingPath(
                    ScreenHelpers.MiddleCenterX * (2.5f + 1.2f * x),
                    0.9f,
                    0.9f - 0.2f * x);
                Formation.Configuration.EnemyFiringConfiguration = _config.EnemyFiringConfiguration;
                spacecrafts.AddRange(Formation.CreateFormation(options, config).GetSpacecrafts());
            }

			return new SpawnAllAtOnceFormationSpawner(0, spacecrafts.ToArray());
		}
	}

	public class LightningBomberStrafingBomberFormationBase : StrafingBomberFormationBase<LightningBallBomberFormationBase>
	{
	    protected LightningBomberStrafingBomberFormationBase(int minLevel, FormationConfiguration config) : base(minLevel, config)
	    {
	    }
	}

	public class FollowBallBomberStrafingBomberFormationBase : StrafingBomberFormationBase<FollowBallBomberFormationBase>
	{
	    protected FollowBallBomberStrafingBomberFormationBase(int minLevel, FormationConfiguration config) : base(minLevel, config)
	    {
	    }
	}
}
