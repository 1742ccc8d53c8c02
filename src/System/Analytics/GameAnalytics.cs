/*
 * Turns game metrics and meta-game activity into named counter events and hands them to a
 * GameAnalyticsClient. Each event name is a colon-joined path, such as InGame:level:5, paired with
 * a float amount that is 1 in most cases. ReportLevel and ReportRun read a MetricDatabase and send
 * several batches through SendEvents. Single occurrences, such as milestones or a completed
 * mission, go through SendEvent. SessionStart initialises the client and then opens a session, and
 * SessionEnd closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Analytics.GameAnalytics;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.System.Analytics
{
    public class GameAnalytics : IAnalyticsService
    {
        /// <summary>
        /// Created once in the constructor; every report method sends through it.
        /// </summary>
        private readonly GameAnalyticsClient _cli;
        /// <summary>
        /// Root segment of in-game event names; meta events use Meta and perk events use Perks
        /// instead.
        /// </summary>
        private const string GameEvents = "InGame";
        private const string AchievementEventsFormat = "Achievements:{0}";

        private const string SpacecraftAppearances = "spacecrafts_apperances";
        private const string BossesAppearances = "bosses_apperances";
        private const string SpacecraftSelection = "player_ship";
        private const string SpacecraftLoadout = "player_loadout";
        private const string RunendedReason = "run_ended_reason";
        private const string LevelType = "level_type";
        private const string LevelNr = "level";
        private const string LevelFormation = "level_formation";
        private const string LevelFormationKill = "level_formation_kills";

        private const string SpacecraftUnlocked = "player_unlock";
        private const string SpacecraftUnlockedTentative = "player_unlock_try";

        private const string ConsumableUsage = "player_consumable_usage";
        private const string PlayerQuitFormationFormat = "{0}:QuitInGame:{1}";

        /// <summary>
        /// Passes the game version from GameLifecycleBehavior to the client along with the id and
        /// secret, and also logs that version.
        /// </summary>
        public GameAnalytics(string id, string secret)
        {
            var version = GameLifecycleBehavior.Version;
            Debug.Log("Version --->" + version);
            _cli = new GameAnalyticsClient(false, id, secret, version);
        }

        /// <summary>
        /// Sends four batches in this order: spacecraft appearances, boss appearances, level
        /// events, then formation and consumable events.
        /// </summary>
        public void ReportLevel(MetricDatabase level)
        {
            ReportAppearances(level.SpacecraftMetrics.Appearances, SpacecraftAppearances);
            ReportAppearances(level.SpacecraftMetrics.BossesAppearances, BossesAppearances);

            ReportLevelEvents(level.LevelMetrics);
            ReportFormationsAndConsumables(level);
        }

        private void ReportFormationsAndConsumables(MetricDatabase level)
        {
            // One event per formation seen, keyed by level number and formation key, carrying its
            // appearance count; e.g. formation key X seen 4 times on level 3 gives
            // InGame:level_formation:3:X with value 4.
            var events = level.FormationMetrics.FormationAppearances.Select(
                    formation =>
                    new KeyValuePair<string, float>(string.Format("{0}:{1}:{2}:{3}", GameEvents, LevelFormation,
                        level.LevelMetrics.CurrentLevel, formation.Key), formation.Value))
                .ToList();

            // The killing formation is recorded by its runtime class name with a count of 1, and
            // only when FormationThatKilledPlayer is set.
            if (level.FormationMetrics.FormationThatKilledPlayer != null)
            {
                events.Add(new KeyValuePair<string, float>(
                    string.Format("{0}:{1}:{2}:{3}", GameEvents, LevelFormationKill, level.LevelMetrics.CurrentLevel,
                        level.FormationMetrics.FormationThatKilledPlayer.GetType().Name), 1));
            }

            // Consumable usage counts carry no level number, only the consumable key.
            events.AddRange(
                level.FeatureMetrics.ConsumableCounter.Action.Select(
                    consumable =>
                    new KeyValuePair<string, float>(string.Format("{0}:{1}:{2}", GameEvents, ConsumableUsage,
                        consumable.Key), consumable.Value)));

            _cli.SendEvents(events);
        }

        /// <summary>
        /// Builds the level-type and level-number events, plus unlock events on ship-unlock levels,
        /// and sends them as one batch.
        /// </summary>
        private void ReportLevelEvents(LevelMetrics levelMetrics)
        {
            var events = new List<KeyValuePair<string, float>>();

            // The first key in Levels is taken as the level type; Levels must hold at least one
            // entry or First throws.
            var currentLevel = levelMetrics.Levels.First().Key;
            events.Add(new KeyValuePair<string, float>(string.Format("{0}:{1}:{2}", GameEvents, LevelType, currentLevel),
                1));
            events.Add(new KeyValuePair<string, float>(
                string.Format("{0}:{1}:{2}", GameEvents, LevelNr, levelMetrics.CurrentLevel), 1));
            // On a ship-unlock level the attempt is counted every time, named by CurrentMetadata,
            // while a success is counted only when LastUnlockedSpacecraft is non-empty.
            if (currentLevel == Models.Levels.LevelType.ShipUnlock)
            {
                events.Add(new KeyValuePair<string, float>(
                    string.Format("{0}:{1}:{2}", GameEvents, SpacecraftUnlockedTentative,
                        levelMetrics.CurrentMetadata), 1));
                if (!String.IsNullOrEmpty(levelMetrics.LastUnlockedSpacecraft))
                {
                    events.Add(new KeyValuePair<string, float>(
                        string.Format("{0}:{1}:{2}", GameEvents, SpacecraftUnlocked,
                            levelMetrics.LastUnlockedSpacecraft), 1));
                }
            }

            _cli.SendEvents(events);
        }

        /// <summary>
        /// Copies the counter's pairs into a dictionary and maps each one to
        /// InGame:&lt;eventName&gt;:&lt;key&gt; with its count, so appearances keyed Eagle with 3
        /// become InGame:spacecrafts_apperances:Eagle = 3. Duplicate keys would make ToDictionary
        /// throw.
        /// </summary>
        private void ReportAppearances(EventCounter counter, string eventName)
        {
            var transformed = counter
                .ToDictionary(appearance => appearance.Key, appearance => appearance.Value)
                .Select(sa =>
                        new KeyValuePair<string, float>(string.Format("{0}:{1}:{2}", GameEvents, eventName, sa.Key),
                                                        sa.Value));
            _cli.SendEvents(transformed);
        }

        /// <summary>
        /// Reports the loadout, ship and end reason of the current spacecraft as one batch; nothing
        /// is sent when there is no current spacecraft.
        /// </summary>
        public void ReportRun(MetricDatabase metrics, RunEndedReason reason)
        {
            if (metrics.PlayerMetrics.Current == null)
            {
                return;
            }

            var spacecraft = metrics.PlayerMetrics.Current;
            // Each arsenal slot gives one InGame:player_loadout:<Type>:<SubType>:<Name> event; an
            // empty slot becomes a Weapon with only Name set to NONE, so it is still counted.
            var events =
                spacecraft.Arsenal.Select(w => w.Weapon ?? new Models.Weapons.Weapon {Name = "NONE"})
                    .Select(
                        w =>
                        new KeyValuePair<string, float>(
                            string.Format("{0}:{1}:{2}:{3}:{4}", GameEvents, SpacecraftLoadout, w.Type, w.SubType, w.Name)
                            , 1)).ToList();
            // Ship name and the RunEndedReason enum name are appended after the loadout events.
            events.Add(new KeyValuePair<string, float>(string.Format("{0}:{1}:{2}", GameEvents, SpacecraftSelection,
                spacecraft.Name), 1));
            events.Add(new KeyValuePair<string, float>(
                string.Format("{0}:{1}:{2}", GameEvents, RunendedReason, reason.ToString()), 1));

            _cli.SendEvents(events);
        }

        /// <summary>
        /// Init has to come before StartSession; the session number is passed through unchanged.
        /// </summary>
        public void SessionStart(int nrOfSession)
        {
            _cli.Init();
            _cli.StartSession(nrOfSession);
        }

        public void SessionEnd()
        {
            _cli.EndSession();
        }

        /// <summary>
        /// Every error is sent with Critical severity.
        /// </summary>
        public void ReportError(string message)
        {
           _cli.SendError(message, GameAnalyticsErrorSeverity.Critical);
        }

        private const string PerkEvents = "Perks";
        private const string Apperances = "apperances";
        private const string Uses = "uses";
        /// <summary>
        /// Each offered perk counts one appearance under Perks:apperances:&lt;class name&gt;, and
        /// the chosen perk counts one use under Perks:uses:&lt;class name&gt;; selectedPerk must
        /// not be null because its type is read.
        /// </summary>
        public void ReportPerks(IEnumerable<IPerk> perks, IPerk selectedPerk)
        {

            var events = perks.Select(perk => new KeyValuePair<string, float>(string.Format("{0}:{1}:{2}", PerkEvents, Apperances, perk.GetType().Name), 1.0f)).ToList();
            events.Add(new KeyValuePair<string, float>(string.Format("{0}:{1}:{2}", PerkEvents, Uses, selectedPerk.GetType().Name), 1.0f));
            _cli.SendEvents(events);
        }

      

        /// <summary>
        /// Milestone events sit outside the InGame root and use only the Id, as
        /// Achievements:&lt;Id&gt;.
        /// </summary>
        public void ReportMilestone(IMilestone l)
        {
            _cli.SendEvent(string.Format(AchievementEventsFormat, l.Id), 1.0f);
        }

        private const string MetaEvents = "Meta";
        private const string ControllerInterfaceEventFormat = "{0}:{1}:{2}";

        /// <summary>
        /// Interface name comes before controller name, giving
        /// Meta:&lt;interface&gt;:&lt;controller&gt;.
        /// </summary>
        public void ReportController(string controllerName, string interfaceUsed)
        {
            _cli.SendEvent(string.Format(ControllerInterfaceEventFormat, MetaEvents, interfaceUsed, controllerName), 1.0f);
        }

        /// <summary>
        /// Produces InGame:QuitInGame:&lt;waveId&gt; with value 1.
        /// </summary>
        public void ReportWaveQuit(Spacecraft playerSpacecraft, string waveId)
        {
            _cli.SendEvent(string.Format( PlayerQuitFormationFormat, GameEvents, waveId), 1.0f);
        }

        private const string MissionEventFormat = "Meta:Missions:{0}:{1}";
        /// <summary>
        /// One event per mission, Meta:Missions:&lt;MissionType&gt;:&lt;Id&gt;, all sent as a
        /// single batch.
        /// </summary>
        public void ReportMissions(IEnumerable<IMission> missions)
        {
            var events = missions.Select(m => new KeyValuePair<string, float>(string.Format(MissionEventFormat, m.MissionType, m.Id), 1)).ToList();
            _cli.SendEvents(events);
        }

        private const string MissionCompleteEventFormat = "Meta:Missions:{0}:{1}:Complete";
        /// <summary>
        /// Same path as ReportMissions with a trailing Complete segment.
        /// </summary>
        public void ReportMissionComplete(IMission m)
        {
            _cli.SendEvent(string.Format(MissionCompleteEventFormat, m.MissionType, m.Id), 1.0f);
        }

        private const string CartdridgesEventFormat = "Meta:Cartdridges:{0}:{1}";
        /// <summary>
        /// One event per cartdridge, named by rarity and reward type, so several cartdridges of the
        /// same kind produce repeated identical names in the batch.
        /// </summary>
        public void ReportCartdridges(IEnumerable<Cartdridge> cartdridges)
        {
            var events = cartdridges.Select(m => new KeyValuePair<string, float>(string.Format(CartdridgesEventFormat, m.Rarity, m.RewardType), 1)).ToList();
            _cli.SendEvents(events);
        }

        private const string CartdridgesCompleteEventFormat = "Meta:Cartdridges:{0}:{1}:Complete";
        /// <summary>
        /// Sends a single Meta:Cartdridges:&lt;Rarity&gt;:&lt;RewardType&gt;:Complete event with
        /// value 1.
        /// </summary>
        public void ReportCartdridgesUsage(Cartdridge cart, int count)
        {
            _cli.SendEvent(string.Format(CartdridgesCompleteEventFormat, cart.Rarity, cart.RewardType), 1.0f);
        }
    }
}
