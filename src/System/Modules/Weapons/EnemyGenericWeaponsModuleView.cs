/*
 * Runs several separately configured weapon groups from one enemy AI. Each Configure call adds a
 * WeaponFiringInfo with its own slots, loadout, rotation, interval and delays. On each physics
 * step, FixedUpdate fires every stored group, or starts or stops its lasers, according to the AI
 * flags. It then clears the edge flags. ClearConfigurations removes all groups.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class EnemyGenericWeaponsModuleView : SpacecraftWeaponsModuleView
    {
        protected EnemyAiManager AiManager = new EnemyAiManager();

        private List<WeaponFiringInfo> _weaponsFiringInfos = new List<WeaponFiringInfo>();

        public WeaponFiringInfo Configure(Slots slots, Loadout weapons, Quaternion? rotation, Interval interval = null, Interval initialDelay = null, float? delay = null)
        {
            // Missing arguments fall back to no rotation, Interval.Zero for both intervals, and a
            // delay of 0.
            rotation = rotation ?? Quaternion.identity;
            interval = interval ?? Interval.Zero;
            initialDelay = initialDelay ?? Interval.Zero;

            delay = delay == null ? 0 : delay.Value;

            var weaponFiringInfo = new WeaponFiringInfo(slots, weapons,rotation.Value , interval, delay.Value, initialDelay);

            _weaponsFiringInfos.Add(weaponFiringInfo);

            return weaponFiringInfo;
        }

        public void ClearConfigurations()
        {
            _weaponsFiringInfos.Clear();
        }

        public bool AiIsFiringSimple()
        {
            return AiManager.FireSimple;
        }

        public bool AiIsEnabled()
        {
            return AiManager.IsEnabled;
        }

        void FixedUpdate()
        {
            // Unlike EnemyWeaponsModuleView, a disabled AI here only skips the step; lasers are
            // not stopped.
            if (!AiManager.IsEnabled)
                return;

            if (AiManager.FireSimple)
            {
                foreach (var wfinfo in _weaponsFiringInfos)
                {
                    FireSimple(wfinfo);
                }
            }

            if (AiManager.FireSimpleDown) // make sure this way was treated, reach this state only once per call.
            {
                foreach (var wfinfo in _weaponsFiringInfos)
                {
                    StartLasers(wfinfo);
                }
            }

            if (AiManager.FireSimpleUp) // make sure this way was treated
            {
                foreach (var wfinfo in _weaponsFiringInfos)
                {
                    StopLasers(wfinfo);
                }
            }


            // Edge flags are cleared only after every group has handled them, so each group sees a
            // start or stop exactly once.
            if (AiManager.ResetTriggerKeys)
            {
                ResetTriggerKeys();
            }
        }

        private void ResetTriggerKeys()
        {
            AiManager.FireSimpleDown = false;
            AiManager.FireSimpleUp = false;
            AiManager.ResetTriggerKeys = false;
        }
    }
}
