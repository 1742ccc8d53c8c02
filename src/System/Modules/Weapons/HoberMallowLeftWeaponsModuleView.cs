/*
 * Left HoberMallow weapon module that uses the left firing trigger and fans its loadout evenly
 * across the slot arch's angle interval.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class HoberMallowLeftWeaponsModuleView : HoberMallowWeaponModuleView
    {
        protected override int GetFiringTellParameterHash()
        {
            return HoberMallowBossData.TriggerLeftFiring;
        }

        /// <summary>
        /// Weapon i gets the fraction i / (Count - 1) between the two angles, so with 5 weapons,
        /// weapon 2 sits halfway. This needs at least two weapons.
        /// </summary>
        protected override Quaternion CalculateRotation(int i)
        {
            var rotStart = QuaternionHelpers.AngleAxis2D(SlotsArch.AnglesInterval.Start);
            var rotEnd = QuaternionHelpers.AngleAxis2D(SlotsArch.AnglesInterval.End);
            return Quaternion.Lerp(rotStart, rotEnd, (i / (float) (Loadout.Count - 1)));
        }
    }
}
