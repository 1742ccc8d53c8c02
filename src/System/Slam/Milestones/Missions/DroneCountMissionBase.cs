/*
 * Works out the effective number of drones from the perk usage counter each time its total
 * changes. It adds up the counts recorded under each DronePerk's class name and then scales that
 * sum by the multiplier perks that were taken. The result is returned as progress and checked
 * against the goal.
 */
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class DroneCountMissionBase : PerkUsageMissionBase
    {

        protected DroneCountMissionBase(int count, MissionType missionType) : base(count, MilestoneType.Run, missionType)
        {
        }

        [Inject]
        public global::System.Collections.Generic.List<IPerk> Perks { get; set; }

        protected override float TotalChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var eventCounter = instance as EventCounter;
            // The counter is keyed by perk class name, and perks with no entry add nothing.
            int droneCount = Perks.Where(p => p is DronePerk)
                .Select(p => p.GetType().Name)
                .Where(k => eventCounter.ContainsKey(k))
                .Select(k => eventCounter[k])
                .Sum();

            var droneMultPerks = Perks.Where(p => p is DroneMultiplierPerk);
            int multPerkBonusitems = 0;
            foreach (var droneMultPerk in droneMultPerks.Cast<DroneMultiplierPerk>().Where(droneMultPerk => eventCounter.ContainsKey(droneMultPerk.GetType().Name)))
            {
                // Each multiplier perk taken adds (Multiplier - 1) per use. One use of a ×2 perk
                // adds 1, and two uses add 2.
                multPerkBonusitems += eventCounter[droneMultPerk.GetType().Name] * (droneMultPerk.Multiplier - 1);
            }

            
            // Bonuses add together rather than multiply. With 2 drones and two ×2 uses the bonus
            // is 2, so the count is 2 × 3 = 6.
            droneCount = droneCount * (multPerkBonusitems + 1);

            if (droneCount >= Goal)
            {
                IsCompleted = true;
            }

            return droneCount;
        }
    }
}
