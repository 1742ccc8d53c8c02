using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// Swarm that sends NumberOfMinionsPerArea ships through each spawning area in turn, one every
    /// SpawningRate seconds; subclasses give each ship its path and rotation.
    /// </summary>
    public abstract class TransientLinearSwarmFormationBase : FormationFactoryBase<SwarmFormationConfiguration>
    {
        protected TransientLinearSwarmFormationBase(int minLevel, SwarmFormationConfiguration configuration) : base(minLevel)
        {
            Configuration = configuration;
        }

        protected abstract void GetPath(Spacecraft spacecraft, int spawningAreaIndex);

        protected abstract void GetRotation(Spacecraft spacecraft);

        protected virtual List<Spacecraft> GetShips(LevelGenerationOptions options, int count)
        {
            return GetEnemies(options, Configuration.EnemyModel, Configuration.EnemySubModel, count);
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spacecrafts = new List<Spacecraft>();

            for (var idx = 0; idx < Configuration.SpawningAreas.Length; idx++)
            {
                foreach (var spacecraft in GetShips(options, Configuration.NumberOfMinionsPerArea))
                {
                    // The path comes first: the rotation is chosen from the path's starting point.
                    GetPath(spacecraft, idx);
                    GetRotation(spacecraft);
                    spacecraft.Speed = Configuration.Speed;
                    spacecraft.EnemyFiringConfiguration = Configuration.EnemyFiringConfiguration;
                    spacecrafts.Add(spacecraft);
                }
            }

            return new SpawnAllAtOnceFormationSpawner(Configuration.SpawningRate, spacecrafts.ToArray());
        }
    }
}
