/*
 * Silver mission on the no-damage-in-levels-in-a-row base, passing the value 3 and no milestone
 * type.
 */
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class DontGetDamageIn3LevelsInRowMission : DontGetDamageInLevelsInRowMissionBase
    {
        public DontGetDamageIn3LevelsInRowMission() : base(MissionType.Silver, 3f)
        {
        }
    }
}
