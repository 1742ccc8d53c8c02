/*
 * Turns completed missions into rewards. CollectReward replaces Rewards with a new list. For each
 * completed mission it asks the mission controller for the rarity of that mission type and the
 * cartridge controller for one cartridge of that rarity. Each call repeats these requests.
 */
using Assets.Scripts.System.Controllers;
using System.Collections.Generic;

namespace Assets.Scripts.Scenes.MissionRewards.ViewModels
{
    public class RewardViewModel
    {
        [Inject]
        public CartdridgeController CartdridgeController { get; set; }
        [Inject]
        public MissionController MissionController { get; set; }

        public List<MissionReward> Rewards { get; private set; }

        public void CollectReward()
        {
            Rewards = new List<MissionReward>();
            var completedMissions = MissionController.GetCompletedMissions();
            foreach (var mission in completedMissions)
            {
                var rarity = MissionController.GetRarityForMission(mission.MissionType);
                var cart = CartdridgeController.AddCartdridgeOfType(rarity, 1);
                Rewards.Add(new MissionReward(mission, cart));
            }
        }
    }
}
