/*
 * Fires in cycles of idle time and firing time while the module is enabled. Configure copies the
 * spacecraft's loadout and slots, stores the timing and starts the cycle. Every Fire call starts
 * another cycle coroutine alongside any that are already running.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class DroneWeaponsModuleView : EnemyWeaponsModuleView
    {
        private DroneFiringConfiguration _firingConfiguration;

        protected override void Start()
        {
            base.Start();

            AiManager.IsEnabled = true;
        }

        public void Fire()
        {
            StartCoroutine(FireCoroutine(_firingConfiguration));
        }

        public void Configure(Spacecraft spacecraft, DroneFiringConfiguration firingConfiguration)
        {
            Loadout = spacecraft.Loadout;
            Slots = spacecraft.Slots;
            _firingConfiguration = firingConfiguration;

            Fire();
        }

        protected IEnumerator FireCoroutine(DroneFiringConfiguration firingConfiguration)
        {
            while (true)
            {
                // Enabled is checked only at the top of a cycle, so a cycle in progress finishes
                // its firing time; while disabled, the coroutine checks again after each idle
                // period.
                if (IsEnabled)
                {
                    yield return new WaitForSeconds(firingConfiguration.TimeIdle);

                    AiManager.FireSimple = true;

                    yield return new WaitForSeconds(firingConfiguration.TimeFiring);

                    AiManager.FireSimple = false;
                }
                else
                {
                    yield return new WaitForSeconds(firingConfiguration.TimeIdle);
                }
            }
        }
    }
}
