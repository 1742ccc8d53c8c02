/*
 * Builds a runtime formation with one mother formation, the turrets a subclass supplies through
 * GetTurretFormation, and one spawner helper that sends triangle-path ships. CreateFormation fills
 * Mothers, configures the injected helper, fills Spawners and sets the delays before calling
 * CreateRuntimeFormation. Once the ships exist, OnFormationReady raises the health of the turrets
 * alone.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// Turrets on the right act as the mother formation while pairs of ships on triangle paths keep
    /// coming from the top and bottom, SpawnDelay apart, until the turrets are destroyed.
    /// </summary>
    public abstract class TurretsOnRightTriangleClassicKeepComingFormationBase : RuntimeMotherFormationFactoryBase
    {
        protected const float TurretCoefMultiplier4x = 4f;

        /// <summary>
        /// Target speed given to the triangle ships through the helper's configuration.
        /// </summary>
        private const float TriangleSpacecraftSpeed = 4f;

        /// <summary>
        /// Typed copy of the configuration, read for the spawn delay, the turret health multiplier
        /// and the triangle ships' firing.
        /// </summary>
        private readonly TurretsOnRightClassicKeepComingConfiguration _configuration;

        protected TurretsOnRightTriangleClassicKeepComingFormationBase(int minLevel,
            TurretsOnRightClassicKeepComingConfiguration configuration) : base(minLevel)
        {
            _configuration = configuration;
            Configuration = configuration;
        }

        /// <summary>
        /// Set by injection. CreateFormation writes into it, so it has to be set before that call.
        /// </summary>
        [Inject]
        public TrianglePathSpacecraftSpawningOnTopAndBottom TrianglePathSpacecraftSpawningOnTopAndBottom { get; set; }

        protected abstract IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config);

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            Mothers = new List<IFormationSpawner>
            {
                GetTurretFormation(options, config)
            };

            // Each call replaces the helper's configuration with a new one that carries only the
            // firing and the speed.
            TrianglePathSpacecraftSpawningOnTopAndBottom.FormationConfiguration = new FormationConfiguration
            {
                EnemyFiringConfiguration = _configuration.EnemyFiringConfiguration,
                TargetSpeed = TriangleSpacecraftSpeed
            };

            Spawners = new List<FormationFactoryHelpersBase>
            {
                TrianglePathSpacecraftSpawningOnTopAndBottom
            };

            // Mothers and Spawners are already filled at this point, and CreateRuntimeFormation
            // comes last; its result is the spawner returned.
            SetDelays(_configuration.SpawnDelay);

            return CreateRuntimeFormation(options, config);
        }

        /// <summary>
        /// Only the turrets are strengthened; the triangle ships keep their health.
        /// </summary>
        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            // For example, a formation of two turrets and six triangle ships hands a list of two
            // to IncreaseHealth.
            IncreaseHealth(spacecrafts.Where(s => s.EnemyConfiguration.Model == EnemyModel.Turret).ToList(),
                _configuration.TurretHealthMultiplier);
        }
    }
}
