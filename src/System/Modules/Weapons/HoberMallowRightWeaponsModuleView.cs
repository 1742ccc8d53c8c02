/*
 * Right HoberMallow weapon module that uses the right firing trigger and spreads its loadout
 * evenly between the slot arch's start and end angles.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class HoberMallowRightWeaponsModuleView : HoberMallowWeaponModuleView
    {
        private readonly Interval _anglesInterval = new Interval
        {
            Start = 0f,
            End = -170f
        };
        protected override int GetFiringTellParameterHash()
        {
            return HoberMallowBossData.TriggerRightFiring;
        }

        /// <summary>
        /// Quaternion.Lerp at t = i / (Count - 1) puts the first weapon at the start angle and the
        /// last at the end. With 3 weapons the middle one gets t = 0.5.
        /// </summary>
        protected override Quaternion CalculateRotation(int i)
        {
            var rotStart = QuaternionHelpers.AngleAxis2D(SlotsArch.AnglesInterval.Start);
            var rotEnd = QuaternionHelpers.AngleAxis2D(SlotsArch.AnglesInterval.End);
            return Quaternion.Lerp(rotStart, rotEnd, (i / (float) (Loadout.Count - 1)));
        }

    }
}
