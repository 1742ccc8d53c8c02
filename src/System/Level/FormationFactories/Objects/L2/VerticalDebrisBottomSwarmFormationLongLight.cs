/*
 * Configures a DesertedDebris swarm through HorizontalDebrisSwarmFormationBase, with one
 * WideUpperSide area and PerpendicularTo set to Vector2.right. All spawning behaviour lives in the
 * base.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class VerticalDebrisBottomSwarmFormationLongLight : HorizontalDebrisSwarmFormationBase
    {
        public VerticalDebrisBottomSwarmFormationLongLight()
            : base(-1,
                new DebrisSwarmFormationConfiguration
                {
                    NumberOfMinionsPerArea = 125,
                    SpawningRate = 0.16f,
                    SpawningAreas = new[]
                    {
                        SpawningAreas.WideUpperSide
                    },
                    EnemySubModel = EnemySubModel.DesertedDebris,
                    PerpendicularTo = Vector2.right
                })
        {
        }
    }
}
