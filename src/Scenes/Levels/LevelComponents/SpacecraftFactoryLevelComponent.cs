/*
 * On ship-unlock levels, tracks kills of one target spacecraft and unlocks it once enough have
 * been destroyed. Start picks the target, counts the classic enemies in the configured waves to
 * get the needed kills, spawns a health bar for them and subscribes to WaveController's kill
 * event. Each kill of a ship with the target's name ticks the bar down; reaching zero unsubscribes
 * and either unlocks the target with a message or, if the target is the player's own ship, sets
 * the gold spacecraft. End also unsubscribes.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class SpacecraftFactoryLevelComponent : ILevelComponent
    {
        [Inject]
        public InjectionProxy<SpawnController> SpawnController { get; set; }

        [Inject]
        public InjectionProxy<WaveController> WaveController { get; set; }

        [Inject]
        public StellarNetController StellarNetController { get; set; }

        [Inject]
        public IMessageBoxService MessageBoxService { get; set; }

        [Inject]
        public PlayerController PlayerController { get; set; }

        /// <summary>
        /// Set only on a ship-unlock Start and read by the kill handler.
        /// </summary>
        private SpacecraftFactoryHealthView _healthView;
        private int                         _neededKills;
        private Spacecraft                  _spacecraft;

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if (state == LevelState.Start)
            {
                var startLevelData = (StartLevelData)data;
                if (startLevelData.Configuration.LevelDetails.IsShipUnlock)
                {
                    WaveController.Proxy.PlayerDestroyedSpacecraft += PlayerDestroyedSpacecraft;
                    
                    // With nothing left to unlock, the target falls back to the player's current
                    // spacecraft, which leads to the gold-ship branch in the kill handler.
                    _spacecraft = StellarNetController.GetNextSpacecraftToUnlock() ?? PlayerController.Spacecraft;

                    var spacecrafts = new List<Spacecraft>();
                    foreach (var spawner in startLevelData.Configuration.WaveConfiguration.Waves)
                    {
                        spacecrafts.AddRange(spawner.GetSpacecrafts().Where(s => s.EnemyConfiguration != null && s.EnemyConfiguration.SubModel == EnemySubModel.Classic));
                    }

                    // Summed over all waves, counting only enemies with a Classic sub-model.
                    int numSpacecraftInEachWave = spacecrafts.Count;

                    _neededKills = StellarNetController.NumberOfKillsNeededToUnlock(_spacecraft, numSpacecraftInEachWave);
                    _healthView = SpawnController.Proxy.SpawnSpacecraftFactoryHealthBar(Vector3.zero, _spacecraft.Name, _neededKills);
                }
            }

            if (state == LevelState.End)
            {
                CleanEvent();
            }
        }

        private void CleanEvent()
        {
            WaveController.Proxy.PlayerDestroyedSpacecraft -= PlayerDestroyedSpacecraft;
        }

        private void PlayerDestroyedSpacecraft(Spacecraft spacecraft)
        {
            // Kills are matched by name, so any instance of the target type counts.
            if (spacecraft.Name != _spacecraft.Name)
                return;

            _healthView.OnKill();
            // Example: with 3 needed kills, the third matching kill brings the count to 0 and ends
            // tracking.
            if (--_neededKills == 0)
            {
                CleanEvent();
                if (_spacecraft.Name != PlayerController.Spacecraft.Name)
                {
                    StellarNetController.UnlockSpacecraft(_spacecraft.Name);
                    MessageBoxService.Show(MenuStringResources.SpacecraftUnlockedTitle, string.Format(MenuStringResources.SpacecraftUnlockedFormat, _spacecraft.Name), 5f);
                }
                else
                {
                    PlayerController.SetGoldSpacecraft();
                }
            }
        }
    }
}
