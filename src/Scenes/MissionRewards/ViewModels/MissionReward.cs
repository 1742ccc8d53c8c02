/*
 * Pairs a mission with the cartridge granted for it; RewardViewModel builds one per completed
 * mission.
 */
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.Scenes.MissionRewards.ViewModels
{
    public class MissionReward
    {
        public MissionReward(IMission mission, Cartdridge cartdridge)
        {
            Mission = mission;
            Cartdridge = cartdridge;
        }

        public IMission Mission { get; set; }
        public Cartdridge Cartdridge { get; set; }
    }
}
