/*
 * Holds one level's display name, type, visit count and win count for the overview list.
 */
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.Scenes.StellarNet.Models
{
    public class LevelInfo
    {
        public LevelType Type { get; set; }
        public string Name { get; set; }
        public int Visits { get; set; }
        public int Wins { get; set; }
    }
}
