/*
 * Tracks per-player statistics across spawns and runs: deaths, kill tables, unlocked spacecraft,
 * held cartridges and streaks of levels cleared without losing health. Spawn must come before
 * Clear or a boss Kill, since those read the spacecraft, start health and spawn time it records.
 * Per-spacecraft figures are passed on to SpacecraftRelatedMetrics, and members marked JsonIgnore
 * describe only the current session. The counter setters raise change notifications only when the
 * value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Slam.Model
{
    public class PlayerMetrics : ObservableObject
    {
        private int _deaths;
        public const string DeathsPropertyName = "Deaths";
        public const string CurrentNumberOfLevelsWithoutLosingHpPropertyName = "CurrentNumberOfLevelsWithoutLosingHp";
        /// <summary>
        /// True at start and after RunEnded; Spawn passes it on and clears it, so only the first
        /// spawn of a run counts as a new run.
        /// </summary>
        private bool _newRun = true;
        private int _currentNumberOfLevelsWithoutLosingHp;
        private int _levelsWithoutLosingHp;
        public const string LevelsWithoutLosingHpPropertyName = "LevelsWithoutLosingHp";

        public PlayerMetrics()
        {
            KillTable = new EventCounter();
            SpacecraftRelatedMetrics = new PlayerSpacecraftsMetrics();
            BossKillTable = new EventCounter();
            UnlockedSpacecrafts = new ObservableList<string>();
        }

        public int Deaths
        {
            get { return _deaths; }
            set
            {
                if (_deaths == value) return;
                _deaths = value;
                RaisePropertyChanged(DeathsPropertyName);
            }
        }

        public EventCounter KillTable { get; set; }
        public EventCounter BossKillTable { get; set; }

        public PlayerSpacecraftsMetrics SpacecraftRelatedMetrics { get; set; }

        public ObservableList<string> UnlockedSpacecrafts { get; set; }

        private List<Cartdridge> _availableCartridges;

        public List<Cartdridge> AvailableCartridges
        {
            get { return _availableCartridges ?? (_availableCartridges = new List<Cartdridge>()); }
            set { _availableCartridges = value; }
        }

        [JsonIgnore]
        public Spacecraft Current { get; private set; }

        private DateTime _timeSpawned;

        [JsonIgnore]
        public bool PlayerDied { get; set; }

        private float _startHealth;

        public int CurrentNumberOfLevelsWithoutLosingHp
        {
            get { return _currentNumberOfLevelsWithoutLosingHp; }
            set
            {
                if (_currentNumberOfLevelsWithoutLosingHp == value) return;
                _currentNumberOfLevelsWithoutLosingHp = value;
                RaisePropertyChanged(CurrentNumberOfLevelsWithoutLosingHpPropertyName);
            }
        }

        public int LevelsWithoutLosingHp
        {
            get { return _levelsWithoutLosingHp; }
            set
            {
                if (_levelsWithoutLosingHp == value) return;
                _levelsWithoutLosingHp = value;
                RaisePropertyChanged(LevelsWithoutLosingHpPropertyName);
            }
        }

        [JsonIgnore]
        public bool DamagedOnCurrentLevel { get; private set; }

        /// <summary>
        /// Captures the health compared at Clear and the wall-clock spawn time used for played
        /// time.
        /// </summary>
        public void Spawn(Spacecraft player)
        {
            _startHealth = player.Health;
            Current = player;
            _timeSpawned = DateTime.Now;
            SpacecraftRelatedMetrics.Spawn(player, _newRun);
            _newRun = false;
        }

        /// <summary>
        /// Resets only the current streak; LevelsWithoutLosingHp keeps its total until RunEnded.
        /// </summary>
        public void Died(Spacecraft player)
        {
            Deaths += 1;
            PlayerDied = true;
            CurrentNumberOfLevelsWithoutLosingHp = 0;
            DamagedOnCurrentLevel = false;
        }

        /// <summary>
        /// Uses exact float equality: health of 100 at spawn and 100 now extends both streaks by
        /// one, while 99.5 resets the current streak to zero and leaves the total as it is.
        /// </summary>
        private void HandlePlayerHealth(Spacecraft player)
        {
            DamagedOnCurrentLevel = false;
            if (player.Health == _startHealth)
            {
                CurrentNumberOfLevelsWithoutLosingHp = CurrentNumberOfLevelsWithoutLosingHp + 1;
                LevelsWithoutLosingHp = LevelsWithoutLosingHp + 1;
                DamagedOnCurrentLevel = true;
            }
            else
            {
                CurrentNumberOfLevelsWithoutLosingHp = 0;
            }
        }

        /// <summary>
        /// Only clears PlayerDied when no spacecraft has spawned; otherwise it scores the level and
        /// adds the time since spawn to that spacecraft's played time.
        /// </summary>
        public void Clear()
        {
            PlayerDied = false;
            if (Current == null) return;
            HandlePlayerHealth(Current);

            SpacecraftRelatedMetrics.ReportTime(Current, DateTime.Now - _timeSpawned);
        }

        /// <summary>
        /// Bosses go to BossKillTable and to the current spacecraft's record, which needs Current
        /// set by Spawn; other kills are counted by name only.
        /// </summary>
        public void Kill(Spacecraft s)
        {
            if (s.Type == SpacecraftType.Boss)
            {
                BossKillTable.Increment(s.Name);
                SpacecraftRelatedMetrics.KillBoss(Current, s);
            }
            else
            {
                KillTable.Increment(s.Name);
            }
        }

        public void Unlock(string name)
        {
            UnlockedSpacecrafts.Add(name);
        }

        public void RunEnded()
        {
            _newRun = true;
            CurrentNumberOfLevelsWithoutLosingHp = 0;
            LevelsWithoutLosingHp = 0;
        }

        /// <summary>
        /// Merges by Equals: holding an equal cartridge with Count 2 and adding one with Count 3
        /// leaves the held object at 5, and the new object is not stored.
        /// </summary>
        public void AddCartdridge(Cartdridge c)
        {
            var existing = AvailableCartridges.FirstOrDefault(cd => cd.Equals(c));
            if (existing != null)
            {
                existing.Count += c.Count;
            }
            else
            {
                AvailableCartridges.Add(c);
            }
        }

        /// <summary>
        /// Drops the entry at zero or below, e.g. Count 2 minus 3 gives -1 and it is removed;
        /// Remove uses Equals, so the first equal entry goes.
        /// </summary>
        public void RemoveCountFromCartdridge(Cartdridge cartdridge, int activeCount)
        {
            cartdridge.Count -= activeCount;
            if (cartdridge.Count <= 0)
            {
                AvailableCartridges.Remove(cartdridge);
            }
        }
    }
}
