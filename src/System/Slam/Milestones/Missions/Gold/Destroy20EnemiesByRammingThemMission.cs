/*
 * Gold run mission that needs 20 ramming kills of any enemy. Model and submodel are None, so those
 * filters are turned off.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Slam.Milestones.Missions.Gold
{
    public class Destroy20EnemiesByRammingThemMission : DestroyEnemiesByRammingThemMissionBase
    {
        public Destroy20EnemiesByRammingThemMission() : base(MilestoneType.Run,MissionType.Gold,20,EnemyModel.None,EnemySubModel.None)
        {
        }
    }
}
