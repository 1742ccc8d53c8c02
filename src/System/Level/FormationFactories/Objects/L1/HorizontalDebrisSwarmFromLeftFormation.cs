/*
 * Sets up a one-sided debris swarm of 80 deserted-debris enemies from the wide left side at
 * SpawningRate 0.25, with no firing configuration, since debris is configured without one.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalDebrisSwarmFromLeftFormation : HorizontalDebrisSwarmFormationBase
    {
        /// <summary>
        /// Count times rate is 80 × 0.25 = 20, close to the right-side variant's 91 × 0.22 = 20.02,
        /// so editing one pair without the other breaks that match.
        /// </summary>
        public HorizontalDebrisSwarmFromLeftFormation()
            : base(-1,
                   new Model.DebrisSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 80,
                       SpawningRate = 0.25f,
                       SpawningAreas = new[] { SpawningAreas.WideLeftSide },
                       EnemySubModel = EnemySubModel.DesertedDebris,
                       PerpendicularTo = Vector2.up
                   })
        {
        }
    }
}
