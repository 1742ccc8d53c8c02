/*
 * Sets up the hard turrets-on-right triangle keep-coming formation. The base receives the
 * level-three firing preset, a SpawnDelay of 6 and a TurretHealthMultiplier of 4.
 * GetTurretFormation overrides the base's turret hook and delegates to the injected
 * Aiming2Missile1Homing2TurretsOnRightSide factory.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class
        MissileCannonTurretOnRightTriangleClassicKeepComingFormationHard : TurretsOnRightTriangleClassicKeepComingFormationBase
    {
        public MissileCannonTurretOnRightTriangleClassicKeepComingFormationHard() : base(5,
            new TurretsOnRightClassicKeepComingConfiguration
            {
                EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                SpawnDelay = 6f,
                TurretHealthMultiplier = 4f,
            })
        {
        }

        /// <summary>
        /// GetTurretFormation dereferences this without a check, so it must be injected first.
        /// </summary>
        [Inject]
        public Aiming2Missile1Homing2TurretsOnRightSide Aiming2Missile1Homing2TurretsOnRightSide { get; set; }

        protected override IFormationSpawner GetTurretFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            return Aiming2Missile1Homing2TurretsOnRightSide.CreateFormation(options, config);
        }
    }
}
