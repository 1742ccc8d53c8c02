/*
 * Sets up a debris swarm of deserted-debris enemies entering from both the wide right and wide
 * left sides, 14 per area, with SpawningRate 0.375 and PerpendicularTo set to Vector2.up.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalDebrisSwarmFormationLightShort : HorizontalDebrisSwarmFormationBase
    {
        /// <summary>
        /// Model resolves to the Level.Model namespace through the enclosing namespace, because
        /// this file does not import it; the first base argument is -1, as in the other two L1
        /// debris swarms.
        /// </summary>
        public HorizontalDebrisSwarmFormationLightShort()
            : base(-1,
                   new Model.DebrisSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 14,
                       SpawningRate = 0.375f,
                       SpawningAreas = new[] { SpawningAreas.WideRightSide, SpawningAreas.WideLeftSide },
                       EnemySubModel = EnemySubModel.DesertedDebris,
                       PerpendicularTo = Vector2.up
                   })
        {
        }
    }
}
