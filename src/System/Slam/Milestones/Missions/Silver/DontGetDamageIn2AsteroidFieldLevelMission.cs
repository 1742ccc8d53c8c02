/*
 * Silver, run-scoped mission on the no-damage-in-scenery-levels base, passing the AsteroidField
 * scenery type and the integer 2.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class DontGetDamageIn2AsteroidFieldLevelMission : DontGetDamageInSceneryLevelsMissionBase
    {
        public DontGetDamageIn2AsteroidFieldLevelMission() : base(MilestoneType.Run, MissionType.Silver, SceneryType.AsteroidField, 2)
        {
        }
    }
}
