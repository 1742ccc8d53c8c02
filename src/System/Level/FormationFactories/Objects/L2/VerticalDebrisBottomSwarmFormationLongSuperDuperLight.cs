/*
 * Configures a sparser DesertedDebris swarm from one WideUpperSide area through
 * HorizontalDebrisSwarmFormationBase, perpendicular to Vector2.right.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class VerticalDebrisBottomSwarmFormationLongSuperDuperLight : HorizontalDebrisSwarmFormationBase
    {
        public VerticalDebrisBottomSwarmFormationLongSuperDuperLight()
            : base(-1,
                new DebrisSwarmFormationConfiguration
                {
                    NumberOfMinionsPerArea = 53,
                    SpawningRate = 0.38f,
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
