/*
 * Chooses which formations make up a level and turns them into wave spawners. Initialize runs
 * after injection and sorts the injected formation factories into regular, ship-unlock, wildcard
 * and boss groups keyed by minimum level. It also records the lowest and highest regular level.
 * GenerateLevel picks final-boss, boss, unlock or regular waves from the level details, and falls
 * back to level-1 formations when none match. It builds a spawner per wave, and on non-boss levels
 * it may merge wildcard formations into random waves. Bosses used in a run are remembered until
 * CleanUpRunState clears them.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level
{
  public class WaveGenerator
  {
    private readonly WaveGenConfiguration _waveGenConfiguration = new WaveGenConfiguration();
    /// <summary>
    /// Regular formations grouped by MinLevel; each key holds every factory that shares that
    /// minimum level.
    /// </summary>
    private ListDictionary<int, IFormationFactory> _levelFormations;
    private ListDictionary<int, IFormationFactory> _unlockFormations;
    private ListDictionary<int, IWildcardFormationFactory> _wildCardFormations;
    private List<IBossFormationFactory> _bossFormations;
    private int _maxLevel;
    private int _minLevel;

    /// <summary>
    /// Boss factories already handed out in this run. Random boss picks skip them until
    /// CleanUpRunState clears the list.
    /// </summary>
    private readonly List<IFormationFactory> _usedBossFormations = new List<IFormationFactory>();

    public WaveGenerator()
    {
    }

    [Inject]
    public List<IFormationFactory> Formations { get; set; }

    [Inject]
    public StellarNetController StellarNetController { get; set; }

    [Inject]
    public MetadataController MetadataController { get; set; }

    [PostConstruct]
    public void Initialize()
    {
      // A factory implementing several marker interfaces lands in each matching group. The regular
      // group only receives factories that implement none of them.
      var bossFormations = Formations.Where(f => f is IBossFormationFactory).ToList();
      var unlockFormations = Formations.Where(f => f is IUnlockSpacecraftFormationFactory).ToList();
      var wildCardFormations = Formations.Where(f => f is IWildcardFormationFactory).ToList();

      _levelFormations = new ListDictionary<int, IFormationFactory>();
      _unlockFormations = new ListDictionary<int, IFormationFactory>();
      _wildCardFormations = new ListDictionary<int, IWildcardFormationFactory>();
      AddFormationsToDict(_levelFormations, Formations.Except(bossFormations).Except(unlockFormations).Except(wildCardFormations));
      AddFormationsToDict(_unlockFormations, unlockFormations);
      AddFormationsToDict(_wildCardFormations, wildCardFormations.Cast<IWildcardFormationFactory>());
      // Enumerable.Max and Min throw on an empty sequence, so at least one regular factory with
      // MinLevel other than -1 is needed.
      _maxLevel = _levelFormations.Max(formation => formation.Key);
      _minLevel = _levelFormations.Min(formation => formation.Key);
      _bossFormations = bossFormations.Cast<IBossFormationFactory>().ToList();
    }

    private void AddFormationsToDict<T>(ListDictionary<int, T> dict, IEnumerable<T> formations) where T : IFormationFactory
    {
      // Factories with MinLevel -1 are left out, and each distinct MinLevel among the rest becomes
      // one key.
      var validFormations = formations.Where(f => f.MinLevel != -1).GroupBy(f => f.MinLevel);
      foreach (var level in validFormations)
      {
        dict.Add(level.Key, level);
      }
    }

    public List<IFormationFactory> GetWaves(LevelGenerationOptions genOptions,
      ListDictionary<int, IFormationFactory> targetFormations)
    {
      var formations = GetFormationsForOffset(genOptions.FormationLevelInterval, targetFormations);
      // The wave count depends only on the level number. Formations are drawn from the pool inside
      // the difficulty interval and may repeat.
      var nrOfWaves = _waveGenConfiguration.GetNrOfWaves(genOptions.Level);
      return GetFormations(formations, nrOfWaves);
    }

    private List<IFormationFactory> GetFinalBoss(LevelGenerationOptions genOptions)
    {
      // The final boss is the one whose MinLevel is one more than the number of boss types
      // defeated. If no boss matches, a random unused boss is picked instead.
      var nextBossFormationLevel = StellarNetController.GetNrOfTypesBossesDefeated() + 1;
      var bossFormation = _bossFormations.FirstOrDefault(f => f.MinLevel == nextBossFormationLevel);

      if (bossFormation == null)
        return GetBoss(genOptions);

      var levels = new List<IFormationFactory> {bossFormation};
      return levels;
    }

    private List<IFormationFactory> GetBoss(LevelGenerationOptions genOptions)
    {
      // Picks a random boss not used this run whose MinLevel is at most the number of boss types
      // defeated. First throws when no such boss remains.
      var bosses = new List<IFormationFactory>
      {
        (_bossFormations.Except(_usedBossFormations.Cast<IBossFormationFactory>())
          .Where(b => b.MinLevel <= StellarNetController.GetNrOfTypesBossesDefeated())).UniqueShuffle().First()
      };
      _usedBossFormations.AddRange(bosses);
      return bosses;
    }

    public WaveConfiguration GenerateLevel(LevelDetails levelDetails, Spacecraft playerShip, SceneryType sceneryType)
    {
      // The level's difficulty and the player ship's relative power together give the interval of
      // formation levels to draw from.
      var levelOffset = _waveGenConfiguration.GetLevelDifficultyInterval(levelDetails.Difficulty, (float)playerShip.RelativePower);
      var genOptions = new LevelGenerationOptions(levelDetails, _minLevel, _maxLevel)
      {
        PlayerSpacecraft = playerShip,
        FormationLevelInterval = levelOffset
      };

      List<IFormationFactory> waves;
      if (levelDetails.IsFinalBoss)
        waves = GetFinalBoss(genOptions);
      else if (levelDetails.IsBoss)
        waves = GetBoss(genOptions);
      else if (levelDetails.IsShipUnlock)
        waves = GetUnlockWaves(genOptions, levelDetails);
      else
        waves = GetWaves(genOptions, _levelFormations);

      // When nothing matched, formations are drawn from interval [1, 1], which is then clamped to
      // the known minimum and maximum levels.
      if (waves.Count == 0)
      {
        Debug.LogFormat("NO FORMATIONS FOUND FOR INTERVAL [{0} - {1}] for level {2}", levelOffset.Start,
          levelOffset.End, levelDetails.Difficulty);

        var nrOfWaves = _waveGenConfiguration.GetNrOfWaves(genOptions.Level);
        var backupOffset = new Interval { Start = 1, End = 1 };
        waves = GetFormations(GetFormationsForOffset(backupOffset, _levelFormations), nrOfWaves);
      }
      Slam.Log.Instance.LogFormations(waves);
      // Every chosen factory creates its spawner with the same generation options.
      var waveSpawner = waves.Select(f => f.Create(genOptions)).ToList();
      if (!levelDetails.IsBossOrFinal)
      {
        // Each wildcard formation in the interval rolls its own probability. On success, a random
        // existing wave is removed and appended as a composite of that wave and the wildcard,
        // which starts after SpawnDelay. A wave can therefore be wrapped more than once.
        var wildCardFormations = GetFormationsForOffset(levelOffset, _wildCardFormations);
        foreach (var wildCardFormation in wildCardFormations)
        {
          if (RandomHelpers.GetRandomBool(wildCardFormation.Probability))
          {
            var wave = CollectionHelpers.Shuffle(waveSpawner).First();
            waveSpawner.Remove(wave);
            waveSpawner.Add(new FormationSpawnComposite(wildCardFormation.SpawnDelay, new[] { wave, wildCardFormation.Create(genOptions) }));
          }
        }
      }

      return new WaveConfiguration
      {
        MinimumShipsOnScreen = 1,
        Waves = waveSpawner,
        LevelGenerationOptions = genOptions,
        LevelDetails = levelDetails,
      };
    }

    private List<IFormationFactory> GetUnlockWaves(LevelGenerationOptions genOptions, LevelDetails details)
    {
      // Shows the next ship to unlock, or the player's own ship when none is left. The name is
      // written into every unlock factory's configuration and into the level metadata. The cast
      // throws if an unlock factory does not derive from FormationFactoryHelpersBase.
      var nextSpacecraftToUnlock = StellarNetController.GetNextSpacecraftToUnlock();

      var spacecraftName = nextSpacecraftToUnlock != null
        ? nextSpacecraftToUnlock.Name
        : genOptions.PlayerSpacecraft.Name;

      foreach (var formation in _unlockFormations.Values.SelectMany(s => s).Cast<FormationFactoryHelpersBase>())
      {
        if (formation.FormationConfiguration == null)
          formation.FormationConfiguration = new FormationConfiguration();

        formation.FormationConfiguration.OverrideEnemyName = spacecraftName;
      }
      details.Metadata = spacecraftName;

      // If no unlock formation falls in the interval, waves are drawn from all unlock formations
      // regardless of level.
      var waves = GetWaves(genOptions, _unlockFormations);
      return waves.Count != 0
        ? waves
        : GetFormations(_unlockFormations.Values.SelectMany(f => f), _waveGenConfiguration.GetNrOfWaves(genOptions.Level));
    }

    private static List<IFormationFactory> GetFormations(IEnumerable<IFormationFactory> formations, int nrOfWaves)
    {
      // InfiniteShuffle lets formations repeat, so nrOfWaves can be larger than the number of
      // formations.
      return formations.InfiniteShuffle().
        Take(nrOfWaves).ToList();
    }

    private IEnumerable<T> GetFormationsForOffset<T>(Interval levelOffset, ListDictionary<int, T> formations)
      where T : IFormationFactory
    {
      // The interval is clamped to the regular formation levels even when filtering the unlock or
      // wildcard groups. For example, [0, 12] with regular levels 2 to 10 selects keys 2 to 10
      // inclusive.
      var min = global::System.Math.Max(_minLevel, levelOffset.Start);
      var max = global::System.Math.Min(_maxLevel, levelOffset.End);
      return formations.Where(f => f.Key >= min && f.Key <= max).SelectMany(f => f.Value);
    }

    public void CleanUpRunState()
    {
      // Call at the end of a run so every boss can be picked again.
      _usedBossFormations.Clear();
    }
  }
}
