/*
 * Sets up a two-sided debris swarm of 67 deserted-debris enemies per area from the wide right and
 * left sides at SpawningRate 0.3, perpendicular to Vector2.up.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class HorizontalDebrisSwarmFormation : HorizontalDebrisSwarmFormationBase
    {
        /// <summary>
        /// The configuration type comes from the imported Level.Model namespace and EnemySubModel
        /// is qualified through Models; the first base argument is 2.
        /// </summary>
        public HorizontalDebrisSwarmFormation()
            : base(2,
                   new DebrisSwarmFormationConfiguration
                       {
                           NumberOfMinionsPerArea = 67,
                           SpawningRate = 0.3f,
                           SpawningAreas = new[] { SpawningAreas.WideRightSide, SpawningAreas.WideLeftSide },
                           EnemySubModel = Models.EnemySubModel.DesertedDebris,
                           PerpendicularTo = Vector2.up
                       })
        {
        }
    }
}
