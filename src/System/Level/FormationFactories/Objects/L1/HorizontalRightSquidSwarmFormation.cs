/*
 * Builds a right-side swarm of 18 Simple/Vomiter enemies at speed 1.5 with LevelSixFiringConfig,
 * then arms each one once the formation is ready. The per-spacecraft weapon is swapped in before
 * the base hook runs, so anything the base does with the formation sees the new loadout.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalRightSquidSwarmFormation : HorizontalMinionSwarmFormationBase
    {
        public HorizontalRightSquidSwarmFormation()
            : base(1,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 18,
                       SpawningRate = 1.4f,
                       SpawningAreas = new[] { SpawningAreas.WideRightSide },
                       EnemyFiringConfiguration = FormationConfiguration.LevelSixFiringConfig,
                       EnemyModel = EnemyModel.Simple,
                       EnemySubModel = EnemySubModel.Vomiter,
                       Speed = 1.5f
                   }
                )
        {
        }


        /// <summary>
        /// Runs once the base has created the spacecraft; it receives every spacecraft in the
        /// formation and must not be skipped, or they keep whatever loadout they were built with.
        /// </summary>
        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                // A fresh weapon is requested on each iteration, so each spacecraft gets its own
                // weapon object to configure.
                var volcanoGunWeapon = WeaponController.GetNewWeapon("SquidGoo");
                // The projectile range is set to 5.5 on this spacecraft's weapon before it goes
                // into the loadout.
                volcanoGunWeapon.Projectile.Range = 5.5f;
                spacecraft.Loadout = new Loadout(volcanoGunWeapon, 1);
            }
            // The base hook is called last, after all loadouts are assigned; moving it above the
            // loop would let it run on unarmed spacecraft.
            base.OnFormationReady(spacecrafts);
        }
    }
}
