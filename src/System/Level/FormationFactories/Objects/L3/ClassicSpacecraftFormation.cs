/*
 * Spawns a wave of simple enemies from the right side. The ship count comes from the level, each
 * group of same-typed ships shares one path from PathFactory, and the whole wave is released
 * through SpawnAllAtOnceFormationSpawner with a fixed 0.3 spawn time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3 {
  public class ClassicSpacecraftFormation : FormationFactoryBase<FormationConfiguration>
  {
    private const int MinShipsPerFormation = 4;
    private const float SpawnTime = 0.3f;

    public ClassicSpacecraftFormation()
      : base(3) {
      Configuration = new FormationConfiguration
      {
        EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig
      };
    }

    public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config) {
      var difLevel = GetDifficultyMultiplier(options);

      // The count uses options.Level, not the float difLevel computed above. That multiplier only
      // reaches GetSpacecrafts.
      var spacecrafts = GetSpacecrafts(options, difLevel, EnemyModel.Simple, EnemySubModel.None, GetNumberOfShips(options, options.Level));
      var path = CreatePathings(spacecrafts, options, difLevel);

      return new SpawnAllAtOnceFormationSpawner(path, SpawnTime);
    }

    private ICollection<Spacecraft> CreatePathings(ICollection<Spacecraft> spacecrafts, LevelGenerationOptions options, float difLevel) {
      var result = new List<Spacecraft>();
      // Grouping by Type gives each spacecraft type its own freshly created RightSide path. Ships
      // of one type share a path, and the result keeps the groups in GroupBy order.
      foreach(var group in spacecrafts.GroupBy(s => s.Type)) {
        var path = PathFactory.GetPath(SpawningAreas.RightSide);
        path.AddPathToSpacecrafts(group);
        result.AddRange(group);
      }

      return result;
    }

    /// <summary>
    /// Four ships per level, capped at 20: level 3 gives 12, level 5 gives 20, and level 6 gives
    /// min(20, 24) = 20. A level of zero or below yields zero or a negative count.
    /// </summary>
    private int GetNumberOfShips(LevelGenerationOptions options, int difLevel) {
      return Math.Min(20, difLevel * MinShipsPerFormation);
    }
  }
}
