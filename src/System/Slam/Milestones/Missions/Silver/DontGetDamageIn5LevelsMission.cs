/*
 * Silver mission on the no-damage-in-levels base, passing the value 5 and no milestone type.
 */
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class DontGetDamageIn5LevelsMission : DontGetDamageInLevelsMissionBase
    {
        public DontGetDamageIn5LevelsMission() : base(MissionType.Silver, 5f)
        {
        }
    }
}
