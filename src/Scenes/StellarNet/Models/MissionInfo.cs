/*
 * Pairs a mission with the number of times it appeared and was completed.
 */
using Assets.Scripts.System.Slam.Milestones;

namespace Assets.Scripts.Scenes.StellarNet.Models
{
    public class MissionInfo
    {
        public IMission Mission { get; set; }
        public int Completes { get; set; }
        public int Appearances { get; set; }
    }
}
