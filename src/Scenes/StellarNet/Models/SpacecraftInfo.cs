/*
 * Describes one spacecraft for display: its runs and total flight time, with the name replaced by
 * the locked placeholder while IsUnlocked is false.
 */
using System;
using Assets.Scripts.System.Resources;

namespace Assets.Scripts.Scenes.StellarNet.Models
{
    public class SpacecraftInfo
    {
        private string _name;

        public string Name
        {
            get { return IsUnlocked ? _name : StellarNetResources.LockedElement; }
            set { _name = value; }
        }

        public string Id { get; set; }
        public int Runs { get; set; }
        public TimeSpan FlightTime { get; set; }
        public bool IsUnlocked { get; set; }
    }
}
