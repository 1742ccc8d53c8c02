/*
 * Spawns a single LittleBoy spacecraft as a wildcard formation. The spacecraft crosses on a linear
 * horizontal transient path whose side is picked by a random bool, and the rotation is set to
 * match that side. The spawner releases it at once. Probability and SpawnDelay return fixed values
 * of 0.05f and 3.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Wildcard
{
    public class LittleBoyFormation: FormationFactoryBase<FormationConfiguration>, IWildcardFormationFactory
    {
        public LittleBoyFormation()
            :base(1)
        {
            
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var enemy = SpacecraftController.GetNewSpacecraft("LittleBoy");
            
            var path = new LinearHorizontalTransientPath(SpawningAreas.LeftSide);
            
            // The default is the LeftSide path with 180 degrees of rotation. When GetRandomBool
            // returns true, the path switches to RightSide with 0 degrees. The side and rotation
            // are always set together.
            var ratation = 180;
            if (RandomHelpers.GetRandomBool())
            {
                path = new LinearHorizontalTransientPath(SpawningAreas.RightSide);
                ratation = 0;
            }

            enemy.EnemyConfiguration.Path = path;
            enemy.EnemyConfiguration.RotationDegrees = ratation;
            
            // The array holds exactly one enemy, so SpawnAllAtOnceFormationSpawner releases just
            // this spacecraft.
            return new SpawnAllAtOnceFormationSpawner(0f, new []{ enemy});
        }

        public float Probability
        {
            get
            {
                return 0.05f;
            }
        }

        public float SpawnDelay
        {
            get
            {
                return 3;
            }
        }
    }
}
