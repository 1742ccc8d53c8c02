/*
 * Silver, run-scoped mission on the no-damage-in-scenery-levels base, passing the DeepSpace
 * scenery type and the integer 2.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class DontGetDamageIn2DeepSpaceLevelMission : DontGetDamageInSceneryLevelsMissionBase
    {
        public DontGetDamageIn2DeepSpaceLevelMission() : base(MilestoneType.Run, MissionType.Silver, SceneryType.DeepSpace, 2)
        {
        }
    }
}
