/*
 * Converts a slot's local offset and rotation into a world-space firing point and rotation for a
 * weapons module view.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Helpers
{
    public static class WeaponModuleViewHelpers
    {
        public static Vector2 GetFiringPoint(this WeaponsModuleView view, Slot slot)
        {
            var localFiringPoint = new Vector2(slot.X, slot.Y);

            // Rotates world up onto the view's up vector. For a view facing right, slot (0, 1)
            // becomes (1, 0) before the view position is added.
            var parentQuaternion = Quaternion.FromToRotation(Vector3.up, view.transform.up);

            return parentQuaternion * localFiringPoint + view.transform.position;
        }

        public static Quaternion GetFiringRotation(this WeaponsModuleView view, Slot slot)
        {
            // Depends only on the slot's rotation about Z, not on the view's orientation.
            // Multiplying by identity changes nothing.
            return Quaternion.identity * Quaternion.AngleAxis(slot.Rotation, Vector3.forward);
        }
    }
}
