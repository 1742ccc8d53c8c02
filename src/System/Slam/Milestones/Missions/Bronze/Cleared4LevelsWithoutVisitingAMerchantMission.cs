namespace Assets.Scripts.System.Slam.Milestones.Missions.Bronze
{
    public class Cleared4LevelsWithoutVisitingAMerchantMission : ClearLevesWithoutVisitingMerchantMissionBase
    {
        /// <summary>
        /// Run goal of four cleared levels with no merchant visited.
        /// </summary>
        public Cleared4LevelsWithoutVisitingAMerchantMission() : base(4, MissionType.Bronze) { }
    }
}
