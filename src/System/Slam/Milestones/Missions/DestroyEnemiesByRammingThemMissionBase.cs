/*
 * Limits DestroyEnemiesMissionBase to contact kills by always passing true as its contactKill
 * flag. The model, submodel and name filters are passed through unchanged.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class DestroyEnemiesByRammingThemMissionBase : DestroyEnemiesMissionBase
    {
        protected DestroyEnemiesByRammingThemMissionBase(MilestoneType type, MissionType missionType, float destroyGoal, EnemyModel model, EnemySubModel submodel, string enemyName = null):
            base(type, missionType, destroyGoal, model, submodel, enemyName, true)
        {
        }
    }
}
