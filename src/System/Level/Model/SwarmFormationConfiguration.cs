/*
 * Swarm formation settings. The base sets Speed to 3, LookAtPlayer to false and the firing
 * configuration to LevelOneFiringConfig. Two subclasses preset the enemy model: Simple with
 * Minion, or Debris with an extra PerpendicularTo vector. Base constructors run first, so the
 * subclasses keep the level-one firing config and only set model fields.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.Model
{
    public class MinionSwarmFormationConfiguration: SwarmFormationConfiguration
    {
        public MinionSwarmFormationConfiguration()
        {
            EnemyModel = EnemyModel.Simple;
            EnemySubModel = EnemySubModel.Minion;
        }
    }

    public class DebrisSwarmFormationConfiguration : SwarmFormationConfiguration
    {
        public DebrisSwarmFormationConfiguration()
        {
            EnemyModel = EnemyModel.Debris;
        }

        public Vector2 PerpendicularTo { get; set; }
    }

    public class SwarmFormationConfiguration : FormationConfiguration
    {
        public SpawningAreas[] SpawningAreas { get; set; }
        public float Speed = 3;
        public int NumberOfMinionsPerArea { get; set; }
        public float SpawningRate { get; set; }
        public bool LookAtPlayer { get; set; } = false;

        public SwarmFormationConfiguration()
        {
            // This assigns the shared static preset itself rather than a copy.
            EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig;
        }

    }
}
