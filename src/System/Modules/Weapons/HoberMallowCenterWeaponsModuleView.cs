/*
 * Uses the center firing trigger as the animator parameter hash for this HoberMallow weapon
 * module's firing tell.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class HoberMallowCenterWeaponsModuleView : HoberMallowWeaponModuleView
    {
        protected override int GetFiringTellParameterHash()
        {
            return HoberMallowBossData.TriggerCenterFiring;
        }
    }
}
