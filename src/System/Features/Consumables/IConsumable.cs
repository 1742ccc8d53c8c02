/*
 * Consumable feature with charge state: CanActivate, an integer PointsToIncrease, float
 * CurrentPoints and an ActivationTime, plus property-change notification.
 */
using System.ComponentModel;

namespace Assets.Scripts.System.Features.Consumables
{
    public interface IConsumable : IFeature, INotifyPropertyChanged
    {
        bool CanActivate { get; }
        int PointsToIncrease { get; set; }

        float CurrentPoints { get; set; }
        float ActivationTime { get; set; }
    }
}
