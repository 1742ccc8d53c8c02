/*
 * Configures the inherited debris swarm for level five with deserted debris from the wide lower
 * side only: 167 per area at spawning rate 0.12, perpendicular to Vector2.right. The product 167 ×
 * 0.12 = 20.04 sits near the two-sided swarm's 200 × 0.1 = 20 and the top swarm's 111 × 0.18 =
 * 19.98. Changing the count or the rate alone shifts that product.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class VerticalDebrisBottomSwarmFormation
        : HorizontalDebrisSwarmFormationBase
    {
        public VerticalDebrisBottomSwarmFormation() : base(Constants.LevelFiveIndex,
                                                           new DebrisSwarmFormationConfiguration
                                                                {
                                                                   NumberOfMinionsPerArea = 167,
                                                                   SpawningRate = 0.12f,
                                                                   SpawningAreas = new []
                                                                   {
                                                                       SpawningAreas.WideLowerSide,
                                                                   },
                                                                   EnemySubModel = EnemySubModel.DesertedDebris,
                                                                   PerpendicularTo = Vector2.right
                                                                })
        { }
    }
}
