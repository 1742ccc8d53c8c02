/*
 * Counts spacecraft appearances by name, split between bosses and others, with enemy model and
 * submodel tallies, and separately times how long each spacecraft is flown using Unity's game
 * clock. The model tallies are marked JsonIgnore, so only the name-based counts persist.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.System.Slam.Model
{
    public class SpacecraftMetrics
    {
        private EventCounter _bossesAppearances;
        private EventCounter _appearanceModels;
        private EventCounter _appearancesSubModels;

        public SpacecraftMetrics()
        {
            Appearances = new EventCounter();
        }

        public EventCounter Appearances { get; set; }

        [JsonIgnore]
        public EventCounter AppearanceModels
        {
            get { return _appearanceModels ?? (_appearanceModels = new EventCounter()); }
            set { _appearanceModels = value; }
        }

        [JsonIgnore]
        public EventCounter AppearancesSubModels
        {
            get { return _appearancesSubModels ?? (_appearancesSubModels = new EventCounter()); }
            set { _appearancesSubModels = value; }
        }

        public EventCounter BossesAppearances
        {
            get { return _bossesAppearances ?? (_bossesAppearances = new EventCounter()); }
            set { _bossesAppearances = value; }
        }

        /// <summary>
        /// Model and submodel are counted only for non-boss spacecraft that carry an
        /// EnemyConfiguration, keyed by their ToString text.
        /// </summary>
        public void Spawn(Spacecraft s)
        {
            if (s.Type == SpacecraftType.Boss)
            {
                BossesAppearances.Increment(s.Name);
            }
            else
            {
                Appearances.Increment(s.Name);
                if (s.EnemyConfiguration != null)
                {
                    AppearanceModels.Increment(s.EnemyConfiguration.Model.ToString());
                    AppearancesSubModels.Increment(s.EnemyConfiguration.SubModel.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Accumulates time per spacecraft name with one shared punch-in time, so PunchIn must precede
    /// each PunchOut; without it the start is zero and the whole time since game start is added.
    /// </summary>
    public class SpacecraftTimeCards : Dictionary<string, TimeSpan>
    {
        private TimeSpan _punchInTime;
        private TimeSpan _punchOutTime;

        public void PunchIn()
        {
            _punchInTime = TimeSpan.FromSeconds(Time.time);
        }

        public void PunchOut(Spacecraft spacecraft)
        {
            _punchOutTime = TimeSpan.FromSeconds(Time.time);
            Record(spacecraft.Name);
        }

        private void Record(string spacecraft)
        {
            // Punching in at 12.5 s and out at 20 s adds 7.5 s to the existing total, or starts
            // the entry at 7.5 s.
            var spent = _punchOutTime.Subtract(_punchInTime);
            if (ContainsKey(spacecraft))
            {
                this[spacecraft] = this[spacecraft].Add(spent);
            }
            else
            {
                this[spacecraft] = spent;
            }
        }
    }
}
