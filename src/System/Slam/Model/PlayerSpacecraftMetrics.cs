/*
 * Keeps a record per spacecraft name of uses, runs, played time and boss kills, and raises a
 * change notification after time or boss kills are added. Spawn creates the record, so ReportTime
 * and KillBoss for a name never spawned hit a missing key and throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Assets.Scripts.System.Models.Spacecraft;
using JetBrains.Annotations;

namespace Assets.Scripts.System.Slam.Model
{
    public class PlayerSpacecraftMetric
    {
        public PlayerSpacecraftMetric()
        {
            BossesKillTable = new EventCounter();
        }

        public EventCounter BossesKillTable { get; set; }
        public int Usages { get; set; }
        public TimeSpan PlayedTime { get; set; }

        public int Runs { get; set; }
    }

    public class PlayerSpacecraftsMetrics : Dictionary<string, PlayerSpacecraftMetric>, INotifyPropertyChanged
    {
        public void Spawn(Spacecraft s, bool newRun)
        {
            if (!ContainsKey(s.Name))
            {
                Add(s.Name, new PlayerSpacecraftMetric());
            }

            // Usages counts every spawn; Runs grows only when the caller flags the start of a new
            // run.
            this[s.Name].Usages += 1;
            if (newRun)
            {
                this[s.Name].Runs += 1;
            }
        }

        public void ReportTime(Spacecraft s, TimeSpan time)
        {
            // Breaks into an attached debugger before rethrowing, so the caller still receives the
            // exception.
            try
            {
                this[s.Name].PlayedTime += time;
                OnPropertyChanged();
            }
            catch (Exception)
            {
                if (Debugger.IsAttached) Debugger.Break();
                throw;
            }
        }

        public void KillBoss(Spacecraft current, Spacecraft boss)
        {
            this[current.Name].BossesKillTable.Increment(boss.Name);
            OnPropertyChanged();
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public int GetNrOfTimesThatBossWasKilled(Spacecraft spacecraft, string bossName)
        {
            // Returns zero when the spacecraft, its kill table or the boss entry is missing,
            // rather than throwing.
            if (!ContainsKey(spacecraft.Name)) return 0;

            var eventCounter = this[spacecraft.Name].BossesKillTable;
            if (eventCounter == null || eventCounter.Count == 0) return 0;
            if (eventCounter.ContainsKey(bossName) == false) return 0;
            return eventCounter[bossName];
        }

        public PlayerSpacecraftMetric Get(string name)
        {
            if (!ContainsKey(name)) return null;
            return this[name];
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged()
        {
            // Copies the handler first so an unsubscribe between the check and the call cannot
            // leave it null; the empty property name signals that any property may have changed.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(string.Empty));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
