/*
 * Counts enemy kills at each level end and adds those that pass the configured filters to the
 * mission's progress. Kills come from the current level's damage record. They go through up to
 * four optional filters (contact, enemy model, submodel and name) and then through a virtual hook
 * that subclasses can override. Progress builds up across levels, and completion is set once it
 * reaches the goal.
 */
using Assets.Scripts.System.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class DestroyEnemiesMissionBase : MissionWithProgressCheckedAtLevelEndBase
    {
        private readonly EnemyModel _model;
        private readonly EnemySubModel _submodel;
        private readonly string _enemyName;
        private readonly bool _contactKill;

        public DestroyEnemiesMissionBase(MilestoneType type, MissionType missionType, float destroyGoal,
            EnemyModel model, EnemySubModel submodel, string enemyName = null, bool contactKill = false) :
            base(type, missionType, destroyGoal)
        {
            _model = model;
            _submodel = submodel;
            _enemyName = enemyName;
            _contactKill = contactKill;
        }

        protected override float OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var laserKills = CurrentMetrics.DamageMetrics.CurrentLevelDamage;

            // A level with no damage record leaves progress as it was and does not re-check
            // completion.
            if (laserKills == null) { return Progress; }

            IEnumerable<DamageInfo> kills = laserKills.Kills;

            if (_contactKill)
            {
                // A contact kill counts only if the target has no configuration or is not a
                // Kamikaze.
                kills = kills.Where(k => k.Contact && (k.Target.EnemyConfiguration == null || k.Target.EnemyConfiguration.Model != EnemyModel.Kamikaze));
            }
            // None turns off the model filter, and likewise for the submodel filter below. When a
            // filter is set, targets with no configuration are dropped.
            if (_model != EnemyModel.None)
            {
                kills = kills.Where(k => k.Target.EnemyConfiguration != null && k.Target.EnemyConfiguration.Model == _model);
            }

            if(_submodel != EnemySubModel.None)
            {
                kills = kills.Where(k => k.Target.EnemyConfiguration != null && k.Target.EnemyConfiguration.SubModel == _submodel);
            }

            if(!String.IsNullOrEmpty(_enemyName))
            {
                // The name filter is a case-sensitive substring match, so "Drone" would also match
                // a target named "BigDrone".
                kills = kills.Where(k => k.Target != null && k.Target.Name.Contains(_enemyName));
            }

            // Subclasses can replace or reshape the filtered kills here before they are counted.
            kills = ApplyCustomCondition(kills);

            // The filters are lazy and only run when Count() is called. Adding keeps earlier
            // levels' kills, so 3 kills and then 4 kills give a progress of 7.
            Progress += kills.Count();

            SetIsCompleted(Progress >= Goal);


            return Progress;
        }

        public virtual IEnumerable<DamageInfo> ApplyCustomCondition(IEnumerable<DamageInfo> col)
        {
            return col;
        }

    }
}
