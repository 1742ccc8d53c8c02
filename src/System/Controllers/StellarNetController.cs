/*
 * Decides whether a ship can be unlocked after a boss fight, picks the next ship to unlock, lists
 * boss stubs and works out kill targets from ship Ram. Its counts come from the player's boss kill
 * table in MetricsController and ship lists in SpacecraftController. Load must run before
 * GetAllUnlockableSpacecrafts, because it sets the default set that method subtracts.
 * UnlockSpacecraft writes each unlock to both the spacecraft controller and the player metrics,
 * and Load replays the unlocks stored in metrics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class StellarNetController : IDataController
    {
        public const int NrOfBossDefeatToSilver = 3;

        public const int NrOfBossDefeatToGold = 5;

        private const int DefaultUnlockedSpacecrafts = 2;

        [Inject]
        public List<IFormationFactory> Formations { get; set; }


        /// <summary>
        /// Ships that were already unlocked when Load began, taken before any saved unlocks are
        /// applied; stays null until Load runs.
        /// </summary>
        private ICollection<Spacecraft> _defaultSpacecrafts;

        [Inject]
        public MetricsController MetricsController { get; set; }

        [Inject]
        public MetadataController MetadataController { get; set; }

        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        public StellarNetController() {

        }

        /// <summary>
        /// Counts distinct boss keys in the kill table, not the number of kills.
        /// </summary>
        public int GetNrOfTypesBossesDefeated()
        {
            return MetricsController.Metrics.PlayerMetrics.BossKillTable.Keys.Count;
        }

        /// <summary>
        /// Sums the per-boss kill counts, so three kills of one boss give 3.
        /// </summary>
        public int GetNrOfBossesDefeats()
        {
            return MetricsController.Metrics.PlayerMetrics.BossKillTable.Values.Sum();
        }

        public bool CanUnlockShip() {            
            var playableShips  = SpacecraftController.GetPlayableSpacecrafts();

            //bosses defeated + 1 (bosses defeated in this level)
            var nrOfBossesBeatenWithCurrent = GetNrOfBossesDefeats() + 1;

            // Counts ships with NotPlayable false, less the two that start unlocked; for example 5
            // such ships give 3.
            var defaultSpacecrafts = playableShips.Count(s => !s.NotPlayable) - DefaultUnlockedSpacecrafts;

            // With 3 defeats on record, the current fight makes 4 and 4 > 3 passes, but only if at
            // least one ship is still marked NotPlayable.
            return nrOfBossesBeatenWithCurrent > defaultSpacecrafts && IsSpacecraftAvailableForUnlock();
        }

        /// <summary>
        /// Expects UnlockOrder to run 1, 2, 3…; with 3 ships unlocked it looks for order 4 and
        /// returns null if none has it.
        /// </summary>
        public Spacecraft GetNextSpacecraftToUnlock() {
            var playableSpacecrafts = SpacecraftController.GetPlayableSpacecrafts();
            var unlcoedSpacecrafts = SpacecraftController.GetUnlockedSpacecrafts();

            var nextUnlock = unlcoedSpacecrafts.Count + 1;
            return playableSpacecrafts.FirstOrDefault(f => f.UnlockOrder == nextUnlock);
        }

        /// <summary>
        /// Builds name-only Spacecraft stubs from the boss formation factories, ordered by the
        /// level where each boss first appears.
        /// </summary>
        public ICollection<Spacecraft> GetBosses() {
            return  Formations.Where(f => f is IBossFormationFactory).Cast<IBossFormationFactory>().OrderBy(b => b.MinLevel).Select(f => new Spacecraft() {Name = f.BossId, DisplayName = f.BossName}).ToList();
        }

        public bool IsSpacecraftAvailableForUnlock() {            
            return SpacecraftController.GetPlayableSpacecrafts().Count(s => s.NotPlayable) > 0;
        }

        /// <summary>
        /// Except throws on a null set, so this needs Load to have run first.
        /// </summary>
        public ICollection<Spacecraft> GetAllUnlockableSpacecrafts() {
            return SpacecraftController.GetPlayableSpacecrafts().Except(_defaultSpacecrafts).ToList();
        }

        /// <summary>
        /// Maps Ram linearly onto a kill percentage: the lowest Ram gives 60 and the highest gives
        /// 80.
        /// </summary>
        public int NumberOfKillsNeededToUnlock(Spacecraft spacecraft, int numberOfShipsInWave) {
            var minSpacecraftRam = MetadataController.SpacecraftController.GetPlayableSpacecrafts().Min(s => s.Ram);
            var maxSpacecraftRam = MetadataController.SpacecraftController.GetPlayableSpacecrafts().Max(s => s.Ram);

            // With Ram from 10 to 20: a = 2 and b = 40, so Ram 15 gives 70 percent.
            var a = 20.0f / (maxSpacecraftRam - minSpacecraftRam);
            var b = 80 - (a * maxSpacecraftRam );

            var difficulty = (a * spacecraft.Ram + b);

            // Rounds up, so 70 percent of a 7-ship wave is 4.9, which becomes 5 kills.
            return Mathf.CeilToInt(numberOfShipsInWave * difficulty / 100);

        }

        public void Load()
        {
            // Taken before the loop below, so the snapshot holds only the ships unlocked before
            // saved progress is replayed.
            _defaultSpacecrafts = SpacecraftController.GetUnlockedSpacecrafts();

            foreach (var ship in MetricsController.Metrics.PlayerMetrics.UnlockedSpacecrafts)
            {
                SpacecraftController.Unlock(ship);
            }
        }

        public void Save()
        {
        }

        public void UnlockSpacecraft(string name)
        {
            // Null or empty names are ignored, with nothing unlocked or logged.
            if(string.IsNullOrEmpty(name)) return;

            SpacecraftController.Unlock(name);
            MetricsController.Metrics.PlayerMetrics.Unlock(name);

            Slam.Log.Instance.SpacecraftUnlocked(name);
        }
    }
}
