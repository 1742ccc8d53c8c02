/*
 * Medium laser-turret swarm mixed with V formations, configured entirely through the base
 * constructor. It sets 14 turrets 1.4 apart at speed 2.2, plus 2 V formations 2 apart at speed 2
 * that use a level-three firing preset.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class HorizontalLaserTurretSwarmVFormationMedium : HorizontalLaserTurretSwarmVFormationAggregatorBase
    {
        public HorizontalLaserTurretSwarmVFormationMedium()
            : base(7, new HorizontalLaserTurretsVFormationConfiguration()
            {
                Quantity = 14,
                TimeBetweenSpawns = 1.4f,
                Speed = 2.2f,
                NumberOfVFormations = 2,
                TimeBetweenVSpawns = 2f,
                VFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                VSpeed = 2,
            })
        {
        }
    }
}
