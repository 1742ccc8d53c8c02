/*
 * Runs a level's waves of enemy ships and tracks which live ship belongs to which deployed wave.
 * Start turns the configured formation spawners into Wave objects and deploys the first one. Each
 * later wave is deployed when a wave is wiped out, when the number of live ships drops below the
 * configured minimum, or when the optional timer between waves fires. Boss waves, and the first
 * wave of a ship-unlock level, announce themselves at once but only add their ships after a fixed
 * delay. The two dictionaries hold the shared state: a live-ship count per deployed wave and the
 * wave of each live ship, and ships added by hand are counted against the current wave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Waves;
using Assets.Scripts.System.Slam;

using UnityEngine;

namespace Assets.Scripts.System.Controllers {
	public class WaveController {
		/// <summary>
		/// Number of live ships in each deployed wave; a wave is removed as soon as its count
		/// reaches zero.
		/// </summary>
		private readonly Dictionary<Wave, int> _waves = new Dictionary<Wave, int>();
		/// <summary>
		/// The wave each live ship is counted against; SpacecraftIsAlive and GetCurrentSpacecrafts
		/// read only this.
		/// </summary>
		private readonly Dictionary<Spacecraft, Wave> _spacecraftsWaves = new Dictionary<Spacecraft, Wave>();

		private int _shipsOnScreen;
		private List<Wave> _currWaves;
		private Wave _currWave;
		private bool _isEnabled;
		private const float _bossDelay = 7f;

		public event WaveEventHandler WaveDestroyed;
		public event WaveEventHandler WaveLaunched;

		public event SpacecraftEventHandler PlayerDestroyedSpacecraft;
		public event SpacecraftEventHandler AnyDestroyedSpacecraft;
		public event SpacecraftViewEventHandler PlayerDestroyedSpacecraftView;

		/// <summary>
		/// Index of the next wave to deploy in _currWaves, and also the number of waves already
		/// picked.
		/// </summary>
		public int CurrentWave { get; private set; }

		public WaveConfiguration WaveConfiguration { get; set; }

		[Inject]
		public SpawnController SpawnController { get; set; }
		[Inject]
		public SpacecraftMapper SpacecraftMapper { get; set; }

		public bool HasMoreWaves {
			get { return WaveConfiguration.Waves.Count > CurrentWave; }
		}

		public bool IsWaveActive {
			get { return HasMoreWaves || _shipsOnScreen > 0; }
		}

		/// <summary>
		/// Resets all tracking, so calling it again starts a fresh run.
		/// </summary>
		public void Start(WaveConfiguration wave) {
			_isEnabled = true;
			WaveConfiguration = wave;

			CurrentWave = _shipsOnScreen = 0;

			_waves.Clear();
			_spacecraftsWaves.Clear();

			if(wave.Waves == null) {
				wave.Waves = new List<IFormationSpawner>();
			}

			_currWaves = wave.Waves.Select(s => new Wave(s)).ToList();

			// With no waves, WaveDestroyed is raised with a null wave so listeners can still
			// finish the level.
			if(_currWaves.Count == 0) {
				OnWaveDestroyed(null);

				return;
			}
			DeployWave();

			// A zero interval turns off the timer, so waves then advance only on kills or the
			// minimum-ships rule.
			if(WaveConfiguration.MaximumTimeBetweenWaves != TimeSpan.Zero) {
				Coroutiner.StartCoroutine(LaunchWaveAfterSomeTime());
			}
		}

		public IEnumerator DeployWaveAfter(float time) {
			yield return new WaitForSeconds(time);

			DeployWave();
		}

		/// <summary>
		/// Deploys one wave per interval whether or not earlier waves are cleared, and stops once
		/// none are left.
		/// </summary>
		public IEnumerator LaunchWaveAfterSomeTime() {
			do {
				yield return new WaitForSeconds((float)WaveConfiguration.MaximumTimeBetweenWaves.TotalSeconds);

				if(HasMoreWaves) {
					DeployWave();
				}
			} while (HasMoreWaves == true);
		}

		public void SpacecraftDestroyed(Spacecraft spacecraft, bool destroyedByPlayer = true) {
			_shipsOnScreen--;

			// The indexer throws for a ship that is not tracked, so each ship must be destroyed
			// only once.
			var wave = _spacecraftsWaves[spacecraft];
			_spacecraftsWaves.Remove(spacecraft);
			_waves[wave]--;

			if(_waves[wave] == 0) {
				_waves.Remove(wave);
				OnWaveDestroyed(wave);

				// The next wave goes out only after this one is reported destroyed.
				DeployWave();
			}
			if(destroyedByPlayer) {
				OnPlayerDestroyedSpacecraft(spacecraft);

				// Not every ship has a view in the mapper, so the view event is skipped when none
				// is mapped.
				if(SpacecraftMapper.Views.ContainsKey(spacecraft)) {
					OnPlayerDestroyedSpacecraftView(SpacecraftMapper.Views[spacecraft]);
				}
			}

			OnAnyDestroyedSpacecraft(spacecraft);
			// Runs after the events, so a wave cleared above has already deployed the next one
			// before the minimum count is checked.
			EnsureShipsOnScreen();
		}

		public bool SpacecraftIsAlive(Spacecraft spacecraft) {
			return _spacecraftsWaves.ContainsKey(spacecraft);
		}

		public IEnumerable<Spacecraft> GetCurrentSpacecrafts() {
			return _spacecraftsWaves.Keys.ToList();
		}

		public void DeployWave(Wave wave, bool reportWave = true) {
			// Adding to the dictionary throws if the wave is already being tracked.
			_waves.Add(wave, 0);

			foreach (var spacecraft in wave) {
				AddSpacecraftToWave(wave, spacecraft);
			}
			_currWave = wave;
			wave.Spawn();

			if (reportWave) {
				OnWaveLaunched(wave);
			}
		}

		public void DeployBossWave() {
			DeployWave(_currWave);                                    
		}

		public void AttachToWave(Spacecraft spacecraft) {
			AddSpacecraftToWave(_currWave, spacecraft);
		}

		private bool AddSpacecraftToWave(Wave wave, Spacecraft spacecraft) {
			// During a boss delay _currWave is set but not yet tracked, so attaching then adds
			// nothing.
			if(!_waves.ContainsKey(wave)) {
				return false;
			}

			_spacecraftsWaves.Add(spacecraft, wave);
			_waves[wave] = _waves[wave] + 1;

			_shipsOnScreen++;

			return true;
		}

		private void DeployWave() {
			if(!HasMoreWaves || !_isEnabled) {
				return;
			}
			// The index moves forward at pick time, so HasMoreWaves turns false as soon as the
			// last wave is picked, before its ships are added.
			var wave = _currWaves.ElementAt(CurrentWave++);

		    if (wave.HasBoss() || (WaveConfiguration.LevelDetails.IsShipUnlock && CurrentWave == 1)) {
                _currWave = wave;

                Coroutiner.StartCoroutine(DeployBossWave(wave));
			}
			else {
				DeployWave(wave);
			}
		}

		private IEnumerator DeployBossWave(Wave wave) {
			OnWaveLaunched(wave);

			yield return new WaitForSeconds(_bossDelay);

			// The launch was already reported before the delay, so it is not reported again here.
			DeployWave(wave, false);
		}

		public SpacecraftView AttachToCurrentWaveAndSpawn(Spacecraft spacecraft) {
			// Returns null without spawning when the current wave is not tracked.
			if (AddSpacecraftToWave(_currWave, spacecraft)) {
				return SpawnController.SpawnEnemy(spacecraft);
			}

			return null;
		}

		public BabushkaView AttachBabushkaToCurrentWaveAndSpawn(Babushka babushka) {
			// The spawned babushka is not counted in any wave.
			return SpawnController.SpawnBabuhska(babushka);
		}

		public void AttachWave(Wave wave) {
			// Ships from the given wave count toward the current wave, which only clears once they
			// are destroyed too.
			foreach (var spacecraft in wave) {
				AddSpacecraftToWave(_currWave, spacecraft);
			}
			wave.Spawn();
		}

		private void EnsureShipsOnScreen() {
			if(!HasMoreWaves) {
				return;
			}

			// Deploys one wave at a time; the check runs again on the next destruction.
			if(WaveConfiguration.MinimumShipsOnScreen > _shipsOnScreen) {
				DeployWave();
			}
		}

		protected virtual void OnWaveDestroyed(Wave wave) {
			if(WaveDestroyed != null) {
				WaveDestroyed(wave);
			}
		}

		protected virtual void OnWaveLaunched(Wave wave) {
			if(WaveLaunched != null) {
				WaveLaunched(wave);
			}
		}

		/// <summary>
		/// Stops new waves from being picked; ships already on screen are still tracked.
		/// </summary>
		public void Disable() {
			_isEnabled = false;
		}

		protected virtual void OnPlayerDestroyedSpacecraft(Spacecraft spacecraft) {
			Log.Instance.SpacecraftDestroyed(spacecraft);

			if(PlayerDestroyedSpacecraft != null) {
				PlayerDestroyedSpacecraft(spacecraft);
			}
		}

		protected virtual void OnAnyDestroyedSpacecraft(Spacecraft wave) {
			if (AnyDestroyedSpacecraft != null) {
				AnyDestroyedSpacecraft(wave);
			}
		}

		protected virtual void OnPlayerDestroyedSpacecraftView(SpacecraftView view) {
			if(PlayerDestroyedSpacecraftView != null) {
				PlayerDestroyedSpacecraftView(view);
			}
		}

        public void EndCurrentWave()
        {
            // Copied with ToList because SpacecraftDestroyed changes the dictionary while the loop
            // runs.
            foreach (var spacecraft in _spacecraftsWaves.Where(w => w.Value == _currWave).ToList())
            {
                // Not counted as player kills, yet removing the last ship still raises
                // WaveDestroyed and deploys the next wave.
                SpacecraftDestroyed(spacecraft.Key, false);
            }
        }
	}
}
