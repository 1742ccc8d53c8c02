/*
 * Fires continuously, using each slot's X and Y directly as the firing position, with z set to
 * zero.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class ContinuousFiringFixedSourceWeaponsModuleView : ContinuousFiringSourceWeaponsModuleView
    {
        protected override Vector3 GetFiringPoint(WeaponSlot weaponSlot)
        {
            return new Vector2(weaponSlot.Slot.X,weaponSlot.Slot.Y);

        }
    }
}
