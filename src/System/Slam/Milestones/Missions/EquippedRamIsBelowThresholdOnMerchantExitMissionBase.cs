/*
 * Completes the mission when a merchant level ends while the total Ram of the player's original
 * equipped weapons is at or below a threshold. Non-merchant levels are ignored, and completion is
 * only ever set, never cleared.
 */
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public class EquippedRamIsBelowThresholdOnMerchantExitMissionBase : MissionCheckedAtLevelEndBase
    {
        private readonly float _maxRam;
        protected EquippedRamIsBelowThresholdOnMerchantExitMissionBase(MilestoneType type, MissionType missionType, int maxRam) :
            base(type, missionType)
        {
            _maxRam = maxRam;
        }

        protected override void OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            if (CurrentMetrics.LevelMetrics.CurrentLevelDetails.IsMerchant && EquippedRamIsBelowThreshold())
            {
                IsCompleted = true;
            }
        }

        private bool EquippedRamIsBelowThreshold()
        {
            // With no current player the check fails and the mission stays incomplete.
            if (CurrentMetrics.PlayerMetrics.Current == null)
            {
                return false;
            }

            Arsenal arsenal = CurrentMetrics.PlayerMetrics.Current.Arsenal;
            // Only slots that hold a weapon and are marked original are counted. Weapons with Ram
            // 2 and 3 give 5, which passes when the maximum is 5.
            int ramSum = arsenal.Where(a => a.Weapon != null && a.IsOriginal)
                .Select(a => a.Weapon)
                .Sum(w => w.Ram);

            return ramSum <= _maxRam;
        }
    }
}
