/*
 * Receives game events through ILog and writes each one into the matching metric collection of a
 * single MetricDatabase given at construction: player, level, formation, damage, feature, mission
 * and achievement metrics. Run, level and session calls update several collections in a fixed
 * order. RunStart and RunEnd share _levelsAtStart, so RunStart must come first for the full-run
 * check at RunEnd to be right. Damage is routed to either the player or the general damage
 * collection by a flag.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam
{
    public class Log : ILog
    {
        /// <summary>
        /// Shared ILog reference; nothing in this class assigns it, so it stays null until it is
        /// set from outside.
        /// </summary>
        public static ILog Instance;
        private MetricDatabase _db;
        /// <summary>
        /// Sum of all CompletedLevels counts taken at RunStart, used as the baseline when RunEnd
        /// works out how many levels this run cleared.
        /// </summary>
        private int _levelsAtStart;

        public Log(MetricDatabase db)
        {
            _db = db;
        }

        #region Game events

        public void PlayerSpawn(Spacecraft player)
        {
            _db.PlayerMetrics.Spawn(player);
        }

        /// <summary>
        /// A death records three things in order: the player death, a kill credited to the
        /// formation at waveIndex, and the end of the current level as not completed.
        /// </summary>
        public void PlayerDied(Spacecraft player, int waveIndex)
        {
            _db.PlayerMetrics.Died(player);
            _db.FormationMetrics.FormationKilledPlayer(waveIndex);
            _db.LevelMetrics.LevelEnd(false);
        }

        public void SpacecraftDestroyed(Spacecraft spacecraft)
        {
            _db.PlayerMetrics.Kill(spacecraft);
        }

        public void SpacecraftSpawn(Spacecraft spacecraft)
        {
            _db.SpacecraftMetrics.Spawn(spacecraft);
        }

        public void LevelStart(LevelDetails lvl)
        {
            _db.LevelMetrics.ReportLevel(lvl);
            _db.DamageMetrics.LevelStart(lvl);
            _db.PlayerDamageMetrics.LevelStart(lvl);
        }

        /// <summary>
        /// A level counts as completed only if the level reports completion and no player death was
        /// recorded; this check runs before PlayerMetrics.Clear, so it sees the state of the level
        /// just played.
        /// </summary>
        public void LevelEnd(LevelDetails lvl)
        {
            if (!_db.PlayerMetrics.PlayerDied && lvl.Completed)
            {
                _db.LevelMetrics.Completed(lvl);
            }
            _db.PlayerMetrics.Clear();
            _db.LevelMetrics.LevelEnd(lvl.Completed);
        }

        public void RunStart(Graph<LevelDetails> graph)
        {
            _db.GameMetrics.RunStart(graph);
            _db.DamageMetrics.RunStart();
            _db.PlayerDamageMetrics.RunStart();
            // Snapshot of completed levels across all level types, so that counts from earlier
            // runs can be subtracted at RunEnd.
            _levelsAtStart = _db.LevelMetrics.CompletedLevels.Sum(l => l.Value);
        }

        public void RunEnd(RunEndedReason reason)
        {
            // Levels cleared in this run only, e.g. a total of 12 at RunStart and 17 now gives 5;
            // the run is reported as fully completed when this equals the number of points in the
            // run's level graph.
            int currentlLevels = _db.LevelMetrics.CompletedLevels.Sum(l => l.Value) - _levelsAtStart;
            _db.GameMetrics.RunEnd(reason, currentlLevels == _db.GameMetrics.Levels.NrOfPoints);
            _db.PlayerMetrics.RunEnded();
        }

        public void PerkSelected(IEnumerable<IPerk> perks, IPerk selectedPerk)
        {
            // Every offered perk is counted as an appearance and only the chosen one as an action,
            // so the two counters can be compared per perk.
            _db.FeatureMetrics.PerksCounter.DeclareAppearance(perks.ToArray());
            _db.FeatureMetrics.PerksCounter.DeclareAction(selectedPerk);
        }

        public void MerchantSelected(IEnumerable<Weapon> availableWeapons, IEnumerable<Weapon> selectedWeapons)
        {
        }

        public void SpacecraftSelected(IEnumerable<Spacecraft> availablespacecrafts, IEnumerable<Spacecraft> selectedSpacecrafts)
        {
        }

        public void WeaponDealsDamage(Weapon w, bool isPlayer)
        {
        }

        public void AchievementCompleted(IMilestone achievement)
        {
            _db.AchievementMetrics.ReportAchievementCompleted(achievement);
        }

        public void StartSession(int sessionNr)
        {
            _db.GameMetrics.Start();
        }

        public void EndSession()
        {
            _db.GameMetrics.End();
        }

        public void ReportError(string content)
        {
        }

        public void SpacecraftUnlocked(string name)
        {
            _db.LevelMetrics.SpacecraftUnlocked(name);
        }

        public void ConsumableUsed(IConsumable consumable)
        {
            _db.FeatureMetrics.ConsumableCounter.DeclareAction(consumable);
        }

        public void ConsumableUnlocked(IConsumable consumable)
        {
            _db.FeatureMetrics.ConsumableCounter.DeclareAppearance(consumable);
        }

        public void LogFormations(List<IFormationFactory> formations)
        {
            _db.FormationMetrics.DeclareLevelFormations(formations);
        }



        public void ControllerConnected(string controllerName, string interfaceUsed)
        {
        }

        public void PlayerQuit(Spacecraft playerSpacecraft, int i)
        {
        }

        /// <summary>
        /// The completed flag applies to every mission passed in; an empty array records nothing.
        /// </summary>
        public void ReportMissions(bool completed, params IMission[] missions)
        {
            foreach (IMission mission in missions)
            {
                if (completed)
                {
                    _db.MissionMetrics.MissionComplete(mission);
                }
                else
                {
                    _db.MissionMetrics.ReportMission(mission);
                }
            }
        }

        /// <summary>
        /// count is forwarded only for used cartridges; caught cartridges are recorded without it.
        /// </summary>
        public void ReportCartdridge(bool used, int count, params Cartdridge[] cartdridges)
        {
            foreach (Cartdridge cartdridge in cartdridges)
            {
                if (used)
                {
                    _db.MissionMetrics.CartdridgeUsed(cartdridge, count);
                }
                else
                {
                    _db.MissionMetrics.CartdridgeCaught(cartdridge);
                }
            }
        }

        /// <summary>
        /// Player damage and other damage are kept in separate collections, each reset by its own
        /// LevelStart and RunStart calls.
        /// </summary>
        public void ReportDamage(DamageInfo info, bool forPlayer)
        {
            if (forPlayer)
            {
                _db.PlayerDamageMetrics.ReportInfo(info);
            }
            else
            {
                _db.DamageMetrics.ReportInfo(info);
            }
        }

        #endregion
    }
}
