/*
 * Completes when the player has enough drones from active drone perks, optionally counting the
 * doubling effect of a drone multiplier perk. It listens to the injected PerkController, so the
 * controller must be injected before Register runs.
 */
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public class DronePerkCountAchievementBase: AchievementBase
    {
        private readonly int _dronePerkCount;
        private readonly bool _countDoublePerkConsumable;

        [Inject]
        public PerkController PerkController { get; set; }

        protected DronePerkCountAchievementBase(MilestoneType type, int dronePerkCount, bool countDoublePerkConsumable)
            : base(type)
        {
            _dronePerkCount = dronePerkCount;
            _countDoublePerkConsumable = countDoublePerkConsumable;
        }

        public override void Register(MetricDatabase database)
        {
            Configure(PerkController, OnPerkUnlocked);
        }


        /// <summary>
        /// E.g. two drone perks with ActiveCount 1 and 2 give 3 drones; with the flag set and a
        /// multiplier of 2 that becomes 6, which meets a goal of 5. With zero drones IsCompleted is
        /// left unchanged. Only the first multiplier perk found is applied.
        /// </summary>
        private void OnPerkUnlocked(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            int numberOfDrones = PerkController.ActivePerks
                .Where(p => p is DronePerk)
                .Sum(p => p.ActiveCount);

            if(numberOfDrones == 0) return;

            if(_countDoublePerkConsumable)
            {
                var multiplierPerk = PerkController.ActivePerks
                    .FirstOrDefault(p => p is DroneMultiplierPerk) as DroneMultiplierPerk;
                if(multiplierPerk != null)
                {
                    numberOfDrones *= multiplierPerk.Multiplier;
                }
            }

            IsCompleted = numberOfDrones >= _dronePerkCount;
        }
    }
}
