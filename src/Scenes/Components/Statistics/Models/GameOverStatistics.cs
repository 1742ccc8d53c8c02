/*
 * Plain data holder for a finished run: total kills, kill counts keyed by string, and run time.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Scenes.Components.Statistics.Models
{
    public class GameOverStatistics
    {
        public int TotalKills;
        public Dictionary<string, int> KillCountTable = new Dictionary<string, int>();
        public TimeSpan RunTime;
    }
}
