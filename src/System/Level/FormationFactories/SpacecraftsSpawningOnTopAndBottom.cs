/*
 * Spawns a pair of Simple enemies, one on a top path and one on a bottom path, both set to
 * FormationConfiguration.TargetSpeed. Subclasses pick the path through GetPath. The triangle
 * variant builds mirrored triangle paths from a point at x = 2.
 */
using System.Linq;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class SpacecraftSpawningOnTopAndBottomBase : FormationFactoryBase<FormationConfiguration>
    {
        protected SpacecraftSpawningOnTopAndBottomBase(int minLevel) : base(minLevel)
        {
        }

        public abstract Path GetPath(bool isTop);

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // CreateFormation reads FormationConfiguration for the target speed, so it fails early
            // with a clear message when that is null.
            if (FormationConfiguration == null)
            {
                throw new global::System.InvalidOperationException("FormationConfiguration required");
            }
            var spacecraftTop = GetEnemies(options, EnemyModel.Simple, EnemySubModel.None, 10).First();
            var spacecraftBottom = GetEnemies(options, EnemyModel.Simple, EnemySubModel.None, 10).First();
            // Sets both the initial and the current speed of both ships to the same target speed.
            spacecraftTop.InitialSpeed = spacecraftBottom.InitialSpeed = spacecraftTop.Speed = spacecraftBottom.Speed = FormationConfiguration.TargetSpeed;
            spacecraftTop.EnemyConfiguration.Path = GetPath(true);
            spacecraftBottom.EnemyConfiguration.Path = GetPath(false);

            return new SpawnAllAtOnceFormationSpawner(new[] { spacecraftTop, spacecraftBottom });
        }
    }

    public class TrianglePathSpacecraftSpawningOnTopAndBottom : SpacecraftSpawningOnTopAndBottomBase
    {
        public TrianglePathSpacecraftSpawningOnTopAndBottom() : base(-1)
        {
        }

        public override Path GetPath(bool isTop)
        {
            // The top ship's y is the negation of the bottom's, so the two start mirrored about y
            // = 0. For example, a yMin of -4 gives 4.8 for the top ship and -4.8 for the bottom
            // ship.
            return new TriangleTransientPath(new Vector2(2f, PathHelpers.WaypointAreaLimits.yMin * 1.2f * (isTop ? -1 : 1)));
        }
    }

}
