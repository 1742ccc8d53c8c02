/*
 * Describes one perk or consumable for display. The name stays behind the locked placeholder until
 * the feature has been seen, and the description until it has been used at least once.
 */
using Assets.Scripts.System.Features;
using Assets.Scripts.System.Resources;

namespace Assets.Scripts.Scenes.StellarNet.Models
{
    public class FeatureInfo
    {
        private string _name;

        public string Name
        {
            get { return Seen ? _name : StellarNetResources.LockedElement; }
            set { _name = value; }
        }

        private string _description;

        public string Description
        {
            // A feature that has been seen but never used shows its real name with a locked
            // description.
            get { return Usages > 0 ? _description : StellarNetResources.LockedElement; }
            set { _description = value; }
        }

        public bool Seen { get; set; }
        public bool Unlocked { get; set; }
        public int Usages { get; set; }

        public IFeature Feature { get; set; }
    }
}
