/*
 * Declares the events a log receives, from player and spacecraft lifecycles and the bounds of
 * levels, runs and sessions to choices, unlocks, missions and damage. Every member returns
 * nothing, so a call only hands data over.
 */
using System.Collections.Generic;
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
    /// <summary>
    /// Receiver of gameplay events, implemented by the per-database Log and by MetricsController,
    /// which fans them out to its logs.
    /// </summary>
    public interface ILog
    {
        void PlayerSpawn(Spacecraft player);
        /// <summary>
        /// Pairs the dead player's spacecraft with the index of the wave it died in.
        /// </summary>
        void PlayerDied(Spacecraft player, int waveIndex);
        void SpacecraftDestroyed(Spacecraft spacecraft);
        void SpacecraftSpawn(Spacecraft spacecraft);
        void LevelStart(LevelDetails lvl);
        void LevelEnd(LevelDetails lvl);
        void RunStart(Graph<LevelDetails> graph);
        void RunEnd(RunEndedReason reason);
        /// <summary>
        /// Takes the whole offer along with the chosen perk, so receivers see what was passed over.
        /// </summary>
        void PerkSelected(IEnumerable<IPerk> perks, IPerk selectedPerk);
        void MerchantSelected(IEnumerable<Weapon> availableWeapons, IEnumerable<Weapon> selectedWeapons);
        /// <summary>
        /// The offer and the choice are both sequences, so more than one ship may be reported as
        /// selected.
        /// </summary>
        void SpacecraftSelected(IEnumerable<Spacecraft> availablespacecrafts, IEnumerable<Spacecraft> selectedSpacecrafts);
        void WeaponDealsDamage(Weapon w, bool isPlayer);
        void AchievementCompleted(IMilestone achievement);
        void StartSession(int sessionNr);
        void EndSession();
        void ReportError(string content);
        void SpacecraftUnlocked(string name);
        void ConsumableUsed(IConsumable consumable);
        void ConsumableUnlocked(IConsumable consumable);
        void LogFormations(List<IFormationFactory> formations);
        void ControllerConnected(string controllerName, string interfaceUsed);
        void PlayerQuit(Spacecraft playerSpacecraft, int waveId);
        /// <summary>
        /// Because of params, a call may pass any number of missions, none included; the completed
        /// flag covers all of them.
        /// </summary>
        void ReportMissions(bool completed, params IMission[] missions);
        /// <summary>
        /// The used flag and the count apply to every cartridge passed in the same call.
        /// </summary>
        void ReportCartdridge(bool used, int count, params Cartdridge[] cartdridges);
        void ReportDamage(DamageInfo info, bool forPlayer);
    }
}
