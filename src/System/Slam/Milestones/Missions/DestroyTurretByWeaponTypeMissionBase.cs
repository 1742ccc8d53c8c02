/*
 * Counts turret kills according to the weapons the destroyed turret carried. It builds on
 * DestroyEnemiesMissionBase with the Turret model filter fixed. Its ApplyCustomCondition override
 * replaces the filtered kill list with one entry for each matching turret weapon before the base
 * counts them.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class DestroyTurretByWeaponTypeMissionBase : DestroyEnemiesMissionBase
    {
        private readonly WeaponType? _weaponType;

        /// <summary>
        /// When weaponType is null, every turret weapon matches.
        /// </summary>
        public DestroyTurretByWeaponTypeMissionBase(MilestoneType type, MissionType missionType, float destroyGoal, WeaponType? weaponType = null) : base(type, missionType, destroyGoal, EnemyModel.Turret, EnemySubModel.None)
        {
            _weaponType = weaponType;
        }

        public override IEnumerable<DamageInfo> ApplyCustomCondition(IEnumerable<DamageInfo> col)
        {
            var list = new List<DamageInfo>();

            foreach (var d in col.Where(d => d.Target.EnemyConfiguration != null && d.Target.EnemyConfiguration.Turret != null))
            {
                var target = d.Target.EnemyConfiguration.Turret;

                // A turret with no weapons adds nothing, even though it was destroyed.
                if (target.TurretWeapons == null || target.TurretWeapons.Length == 0)
                {
                    continue;
                }

                // Each kill is added once for each matching weapon. A turret with two lasers adds
                // 2 when Laser is the type, or when no type is set.
                list.AddRange(target.TurretWeapons.Where(w => _weaponType == null || w.Type == _weaponType)
                    .Select(w => d));
            }
            return list;
        }

    }
}
