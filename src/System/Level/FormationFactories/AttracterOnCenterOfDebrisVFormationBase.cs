/*
 * Adds a single attracter to a V formation built by the base class. The attracter is sent toward a
 * point 3 units to the right of the middle-right spawn point, moves at the lead spacecraft's
 * speed, and has an attraction radius of 12.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class AttracterOnCenterOfDebrisVFormationBase : SpacecraftOnCenterOfVFormationBase
    {
        protected AttracterOnCenterOfDebrisVFormationBase(int minLevel,
            SpacecraftOnCenterVFormationConfiguration configuration) : base(minLevel, configuration)
        {
        }

        protected override IEnumerable<Spacecraft> GetRestOfFormation(Spacecraft formationSpacecraft,
            LevelGenerationOptions options)
        {
            // First throws if GetEnemies returns no enemies. Only the first result is used.
            var attracter = GetEnemies(options, EnemyModel.Attracter, EnemySubModel.None, 10)
                .First();

            float offsetFromMiddle = 3;
            attracter.EnemyConfiguration.Path =
                GetPathing(ScreenHelpers.MiddleRightSpawnPoint + new UnityEngine.Vector2(offsetFromMiddle, 0));
            attracter.Speed = formationSpacecraft.Speed;
            attracter.EnemyConfiguration.Attraction.AttractionRadius = 12;
            return new[] {attracter};
        }
    }
}
