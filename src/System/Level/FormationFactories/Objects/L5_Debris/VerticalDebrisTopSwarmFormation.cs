/*
 * Configures the inherited debris swarm for level five with deserted debris from the wide upper
 * side only: 111 per area at spawning rate 0.18, perpendicular to Vector2.right. The product 111 ×
 * 0.18 = 19.98 is close to the 20 of the bottom and two-sided swarms, so the smaller count pairs
 * with a larger rate.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class VerticalDebrisTopSwarmFormation
        : HorizontalDebrisSwarmFormationBase
    {
        public VerticalDebrisTopSwarmFormation() : base(Constants.LevelFiveIndex,
                                                           new DebrisSwarmFormationConfiguration
                                                           {
                                                               NumberOfMinionsPerArea = 111,
                                                               SpawningRate = 0.18f,
                                                               SpawningAreas = new []
                                                               {
                                                                   SpawningAreas.WideUpperSide,
                                                               },
                                                               EnemySubModel = EnemySubModel.DesertedDebris,
                                                               PerpendicularTo = Vector2.right
                                                           })
        { }
    }
}
