/*
 * Easy laser-turret swarm plus V formation: 10 turrets with a TimeBetweenSpawns of 1.5 at speed 2,
 * and one V formation with TimeBetweenVSpawns 1.5, VSpeed 2 and the level-three firing preset.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class HorizontalLaserTurretSwarmVFormationEasy : HorizontalLaserTurretSwarmVFormationAggregatorBase
    {
        public HorizontalLaserTurretSwarmVFormationEasy() : base(6,
            new HorizontalLaserTurretsVFormationConfiguration
            {
                Quantity = 10,
                TimeBetweenSpawns = 1.5f,
                Speed = 2f,
                NumberOfVFormations = 1,
                TimeBetweenVSpawns = 1.5f,
                VFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                VSpeed = 2f
            })
        {
        }
    }
}
