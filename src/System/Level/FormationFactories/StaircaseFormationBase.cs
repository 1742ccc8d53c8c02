/*
 * Lines up copies of one enemy as a diagonal staircase near the middle-right spawn point. Each
 * ship moves 1 unit in y and 1 unit in x from the previous one, and every ship's path comes from
 * GetPathing at its start point. The Inverted flag flips which way the x steps go and where the
 * line starts. The two Easy presets differ only in that flag.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class StaircaseFormationConfiguration : FormationConfiguration
    {
        public int NumberOfShips { get; set; }
        public bool Inverted { get; set; }
    }

    public class StaircaseFormationBase : LinearHorizontalTransientPathAwareFormation<StaircaseFormationConfiguration>
    {
        /// <summary>
        /// -1 when not inverted, so x decreases per ship; +1 when inverted, so x increases.
        /// </summary>
        private readonly int _directionFactor;
        private const float ProximityOffset = 1.05f;

        protected StaircaseFormationBase(int minLevel, StaircaseFormationConfiguration configuration) : base(minLevel)
        {
            Configuration = configuration;
            if (configuration.Inverted)
            {
                _directionFactor = 1;
            }
            else
            {
                _directionFactor = -1;
            }
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var enemyRed = new List<Models.Spacecraft.Spacecraft>();
            // Simple/Classic enemies come from GetSpacecrafts with the level's difficulty
            // multiplier. Any other model comes from GetEnemies. In both cases only the first
            // result is used, as the template.
            if (Configuration.EnemyModel == EnemyModel.Simple && Configuration.EnemySubModel == EnemySubModel.Classic)
            {
                enemyRed = GetSpacecrafts(options, GetDifficultyMultiplier(options), Configuration.EnemyModel, Configuration.EnemySubModel, 1);
            }
            else
            {
                enemyRed = GetEnemies(options, Configuration.EnemyModel, Configuration.EnemySubModel, 10).ToList();
            }

            enemyRed = CreateNewSpacecraftsOf(enemyRed.First(), Configuration.NumberOfShips);

            var p = ScreenHelpers.MiddleRightSpawnPoint;
            // Count / 2 is integer division. With 5 ships in the non-inverted case, the start x
            // offset is 2 * Xoffset * 1.05 + p.x; in the inverted case it is 0.
            float xInstancia = (_directionFactor != -1) ? 0f : (enemyRed.Count / 2 * Xoffset * ProximityOffset) + p.x;

            // j runs from -(Count / 2) upward, so 5 ships get y offsets -2, -1, 0, 1 and 2. An
            // even count such as 4 gives -2 to 1, one step below centre.
            int j = -(enemyRed.Count / 2);
            for (int i = 0; i < enemyRed.Count; i++)
            {
                // The x step per ship is 1 unit times the direction, not Xoffset, which is used
                // only in the starting x.
                var offset = new Vector2(xInstancia + (i * _directionFactor), (1 * j));
                // The offset is added to the spawn point p, so each ship's path starts at p plus
                // its offset.
                enemyRed[i].EnemyConfiguration.Path = GetPathing(p + offset);
                j++;
            }

            return new SpawnAllAtOnceFormationSpawner(enemyRed);
        }
    }

    public class StaircaseFormationEasy : StaircaseFormationBase
    {
        public StaircaseFormationEasy() : base(-1, new StaircaseFormationConfiguration()
        {
            NumberOfShips = 5,
            EnemyModel = EnemyModel.Simple,
            EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig
        })
        {
        }
    }

    public class StaircaseInvertedFormationEasy : StaircaseFormationBase
    {
        public StaircaseInvertedFormationEasy() : base(-1, new StaircaseFormationConfiguration()
        {
            NumberOfShips = 5,
            Inverted = true,
            EnemyModel = EnemyModel.Simple,
            EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig
        })
        {
        }
    }
}
