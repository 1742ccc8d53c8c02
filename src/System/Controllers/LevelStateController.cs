/*
 * Drives one level's lifecycle: Start spawns the player, reports the Start state and listens to
 * the wave controller, and the level ends when the last active wave is destroyed (completed), when
 * the player is killed or when the player quits. Every state change goes through
 * ReportLevelStateChange, which updates the observable CurrentState and forwards the state and its
 * data to each component in the configuration. Start must run first, since every other path reads
 * the configuration it stores. The ending paths disable the wave controller and detach its
 * handlers, and LevelEnded reports Cleanup and then End.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Waves;
using Assets.Scripts.System.Slam;

namespace Assets.Scripts.System.Controllers
{
    public class LevelStateController : ObservableObject
    {
        /// <summary>
        /// Set by Start and read afterwards by the spawning, ending and reporting paths.
        /// </summary>
        private LevelConfiguration _configuration;
        public const string CurrentStatePropertyName = "CurrentState";
        private LevelState _currState;

        [Inject]
        public SpawnController SpawnController { get; set; }

        [Inject]
        public WaveController WaveController { get; set; }

        [Inject]
        public PerkController PerkController { get; set; }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        [Inject]
        public PlayerController PlayerController { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        [Inject]
        public LevelController LevelController { get; set; }

        public LevelState CurrentState
        {
            get { return _currState; }
            set
            {
                // Repeating the same state raises no property change, yet ReportLevelStateChange
                // still forwards it, so two Pause reports reach the components twice but notify
                // observers once.
                if (_currState == value) return;

                _currState = value;
                RaisePropertyChanged(CurrentStatePropertyName);
            }
        }


        public void Start(LevelConfiguration configuration)
        {
            SpacecraftMapper.Clear();
            _configuration = configuration;
            // A null component list becomes empty, so the loop in ReportLevelStateChange iterates
            // nothing instead of failing.
            _configuration.Components = _configuration.Components ?? new List<ILevelComponent>();

            SpawnPlayer();

            ReportLevelStateChange(LevelState.Start, new StartLevelData()
            {
                Configuration = configuration
            });

            // Handlers are attached before WaveController.Start so that launches and destructions
            // it raises are handled, and ShutdownWaveController detaches them again.
            WaveController.WaveDestroyed += WaveController_WaveDestroyed;
            WaveController.WaveLaunched += WaveController_WaveLaunched;
            WaveController.Start(configuration.WaveConfiguration);
        }

        public void PlayerKilled()
        {
            // After the first death, LevelEnded leaves the state at End, so a second death report
            // returns here and does nothing.
            if (CurrentState == LevelState.PlayerDead || CurrentState == LevelState.End || CurrentState == LevelState.Cleanup)
            {
                return;
            }
            ReportLevelStateChange(LevelState.PlayerDead, LevelStateData.Empty);
            Log.Instance.PlayerDied(_configuration.PlayerSpacecraft, (WaveController.CurrentWave - 1));
            LevelEnded(false);
            ShutdownWaveController();

            LevelController.RunEnded(RunEndedReason.Died);
        }

        public void PlayerQuit(RunEndedReason reason)
        {
            // The wave controller is disabled first here, before Quit is reported and the level is
            // ended as not completed.
            ShutdownWaveController();
            ReportLevelStateChange(LevelState.Quit, LevelStateData.Empty);
            Log.Instance.PlayerQuit(_configuration.PlayerSpacecraft, (WaveController.CurrentWave - 1));
            LevelEnded(false);
            LevelController.RunEnded(reason);
        }

        private void LevelEnded(bool completed)
        {
            _configuration.LevelDetails.Completed = completed;

            PerkController.DeactivatePerks();
            ConsumableController.DeactivateConsumables();
            LevelController.LevelEnded();

            Log.Instance.LevelEnd(_configuration.LevelDetails);

            // Components see Cleanup and then End in that order, which leaves CurrentState at End.
            ReportLevelStateChange(LevelState.Cleanup, LevelStateData.Empty);
            ReportLevelStateChange(LevelState.End, LevelStateData.Empty);
        }

        private void SpawnPlayer()
        {
            SpawnController.SpawnPlayer(_configuration.PlayerSpacecraft);

            PerkController.ActivatePerks();
            PlayerController.SetStartingHealth(_configuration.PlayerSpacecraft);
            Log.Instance.PlayerSpawn(_configuration.PlayerSpacecraft);
        }

        /// <summary>
        /// A boss wave reports only Boss and never Wave.
        /// </summary>
        void WaveController_WaveLaunched(Wave wave)
        {
            if (wave.HasBoss())
            {
                ReportLevelStateChange(LevelState.Boss, new BossLevelData()
                {
                    Wave = wave
                });
                return;
            }

            // For example, with CurrentWave at 2 the data carries WaveNumber 3.
            ReportLevelStateChange(LevelState.Wave, new WaveLevelData()
            {
                Wave = wave,
                WaveNumber = WaveController.CurrentWave + 1
            });
        }

        void WaveController_WaveDestroyed(Wave wave)
        {
            // Only a destruction that leaves no wave active ends the level as completed.
            if (WaveController.IsWaveActive) return;

            ShutdownWaveController();
            LevelEnded(true);
        }

        private void ShutdownWaveController()
        {
            WaveController.Disable();
            WaveController.WaveDestroyed -= WaveController_WaveDestroyed;
            WaveController.WaveLaunched -= WaveController_WaveLaunched;
        }

        public void ReportGamePause()
        {
            ReportLevelStateChange(LevelState.Pause, LevelStateData.Empty);
        }

        public void ReportGameResume()
        {
            ReportLevelStateChange(LevelState.Resume, LevelStateData.Empty);
        }

        private void ReportLevelStateChange(LevelState state, ILevelStateData data)
        {
            CurrentState = state;

            foreach (var component in _configuration.Components)
            {
                component.LevelStateChange(state, data);
            }
        }
    }

}
