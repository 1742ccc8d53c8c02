/*
 * Configures the turrets-on-right with repeller-in-edges aggregator: one TurretHex2 turret and one
 * attracter pair, with level-four firing.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class Aiming2Cannon1TurretsOnRightAndRepellerInEdgesAggregatorEasy : Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorBase
  {
    public Aiming2Cannon1TurretsOnRightAndRepellerInEdgesAggregatorEasy()
      : base(4, new TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration
      {
        AttracterOffset = new Vector2(4.5f, 0),
        AttracterRadius = 3,
        NumberOfAttracterPairs = 1,
        NumberOfTurrets = 1,
        EnemyFiringConfiguration = FormationConfiguration.LevelFourFiringConfig,
        Turret = TurretName.TurretHex2
      })
    { }
  }
}
