/*
 * Perk feature that adds a description, an activation priority and availability settings to
 * IFeature.
 */
using System.ComponentModel;

namespace Assets.Scripts.System.Features.Perks
{
    public interface IPerk : IFeature, INotifyPropertyChanged
    {
        string Description { get; set; }
        int ActivationPriority { get; set; }

        PerkAvailabilityConfiguration AvailabilityConfiguration { get; set; }
    }
}
