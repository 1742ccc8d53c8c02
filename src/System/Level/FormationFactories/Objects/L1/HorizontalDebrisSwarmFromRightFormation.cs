/*
 * Sets up a one-sided debris swarm of 91 deserted-debris enemies from the wide right side at
 * SpawningRate 0.22, the mirror of the left-side debris swarm.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalDebrisSwarmFromRightFormation : HorizontalDebrisSwarmFormationBase
    {
        /// <summary>
        /// Passes -1 as the first base argument; 91 × 0.22 = 20.02 keeps count times rate near the
        /// left variant's 80 × 0.25 = 20.
        /// </summary>
        public HorizontalDebrisSwarmFromRightFormation()
            : base(-1,
                   new Model.DebrisSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 91,
                       SpawningRate = 0.22f,
                       SpawningAreas = new[] { SpawningAreas.WideRightSide },
                       EnemySubModel = EnemySubModel.DesertedDebris,
                       PerpendicularTo = Vector2.up
                   })
        {
        }
    }
}
