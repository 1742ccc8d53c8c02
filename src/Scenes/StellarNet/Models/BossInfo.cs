/*
 * Holds per-boss statistics for the boss list: internal id and display name, appearance and win
 * counts, badge counts, and the total number of playable spacecraft.
 */
using System;

namespace Assets.Scripts.Scenes.StellarNet.Models
{
    public class BossInfo
    {
        public String Name { get; set; }
        public String Id { get; set; }
        public int Appearances { get; set; }
        public int Wins { get; set; }
        public int BronzeBadges { get; set; }
        public int SilverBadges { get; set; }
        public int GoldBadges { get; set; }
        public int TotalSpacecrafts { get; set; }
    }
}
