/*
 * Helpers for the axe attack states: each Fire method launches a fixed volley of shots from one
 * weapon through WeaponsModuleView.FireProjectile, placed at ScreenHelpers anchor points or at
 * unit offsets from the world origin, each with its own z rotation. Derived states fetch one
 * weapon with GetWeapon and then call these helpers from their own coroutines, waiting between
 * volleys. Every shot passes the module view's own tag, null and 1 as its last arguments, so the
 * helpers differ only in positions and angles. WeaponsModuleView must already be set through
 * Initialize before any helper runs.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public abstract class AxesFiringStateBase : GilgameshWeaponModuleState
    {
        /// <summary>
        /// Two opposing shots across the middle: one from the right-centre point raised by 1.2 at
        /// 90°, one from the left-centre point lowered by 1.2 at -90°, so the two lanes sit 2.4
        /// units apart vertically rather than on one line.
        /// </summary>
        protected void FireMiddleHorizontal(Weapon weapon)
        {
            var firingPoint = ScreenHelpers.MiddleRightCloseStaticPoint;
            firingPoint.y += 1.2f;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 90), WeaponsModuleView.gameObject.tag, null, 1);
            firingPoint = ScreenHelpers.MiddleLeftCloseStaticPoint;
            firingPoint.y -= 1.2f;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, -90), WeaponsModuleView.gameObject.tag, null, 1);
        }

        /// <summary>
        /// Vertical counterpart of the middle volley: top-centre shifted right by 1.2 at 180° and
        /// bottom-centre shifted left by 1.2 at 0°, leaving 2.4 units between the lanes.
        /// </summary>
        protected void FireMiddleVertical(Weapon weapon)
        {
            var firingPoint = ScreenHelpers.MiddleTopCloseStaticPoint;
            firingPoint.x += 1.2f;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 180), WeaponsModuleView.gameObject.tag, null, 1);
            firingPoint = ScreenHelpers.MiddleBottomCloseStaticPoint;
            firingPoint.x -= 1.2f;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 0), WeaponsModuleView.gameObject.tag, null, 1);
        }

        /// <summary>
        /// Shots from two opposite corner points with no offset: top-left at -90° and bottom-right
        /// at 90°.
        /// </summary>
        protected void FireEdgeHorizontal(Weapon weapon)
        {
            var firingPoint = ScreenHelpers.TopLeftCloseStaticPoint;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, -90), WeaponsModuleView.gameObject.tag, null, 1);
            firingPoint = ScreenHelpers.BottomRightCloseStaticPoint;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 90), WeaponsModuleView.gameObject.tag, null, 1);
        }

        /// <summary>
        /// Uses the second bottom-left point at 0° and the top-right point at 180°, forming the
        /// vertical edge lanes.
        /// </summary>
        protected void FireEdgeVertical(Weapon weapon)
        {
            var firingPoint = ScreenHelpers.BottomLeftCloseStaticPoint2;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 0), WeaponsModuleView.gameObject.tag, null, 1);
            firingPoint = ScreenHelpers.TopRightCloseStaticPoint;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 180), WeaponsModuleView.gameObject.tag, null, 1);
        }

        /// <summary>
        /// Halving x moves each point halfway toward x = 0; for example, an x of 8 becomes 4, so
        /// these lanes fall between the middle and edge volleys.
        /// </summary>
        protected void FireMiddleEdgeVertical(Weapon weapon)
        {
            var firingPoint = ScreenHelpers.TopLeftCloseStaticPoint2;
            firingPoint.x /= 2;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 180), WeaponsModuleView.gameObject.tag, null, 1);
            firingPoint = ScreenHelpers.BottomRightCloseStaticPoint2;
            firingPoint.x /= 2;
            WeaponsModuleView.FireProjectile(weapon, firingPoint, Quaternion.Euler(0, 0, 0), WeaponsModuleView.gameObject.tag, null, 1);
        }

        /// <summary>
        /// Four shots placed one unit from the world origin (right, up, left and down), with angles
        /// that step by 90° around the cross.
        /// </summary>
        protected void FireInnerCross(Weapon weapon)
        {
            WeaponsModuleView.FireProjectile(weapon, Vector2.right, Quaternion.Euler(0, 0, -90), WeaponsModuleView.gameObject.tag, null, 1);
            WeaponsModuleView.FireProjectile(weapon, Vector2.up, Quaternion.Euler(0, 0, 0), WeaponsModuleView.gameObject.tag, null, 1);
            WeaponsModuleView.FireProjectile(weapon, Vector2.left, Quaternion.Euler(0, 0, 90), WeaponsModuleView.gameObject.tag, null, 1);
            WeaponsModuleView.FireProjectile(weapon, Vector2.down, Quaternion.Euler(0, 0, 180), WeaponsModuleView.gameObject.tag, null, 1);
        }

        /// <summary>
        /// One shot from each screen corner, each at an odd multiple of 45°, and 90° apart from
        /// corner to corner.
        /// </summary>
        protected void FireCorners(Weapon weapon)
        {
            WeaponsModuleView.FireProjectile(weapon, ScreenHelpers.TopRightStaticPoint, Quaternion.Euler(0, 0, 135), WeaponsModuleView.gameObject.tag, null, 1);
            WeaponsModuleView.FireProjectile(weapon, ScreenHelpers.TopLeftStaticPoint, Quaternion.Euler(0, 0, 225), WeaponsModuleView.gameObject.tag, null, 1);
            WeaponsModuleView.FireProjectile(weapon, ScreenHelpers.BottomLeftStaticPoint, Quaternion.Euler(0, 0, -45), WeaponsModuleView.gameObject.tag, null, 1);
            WeaponsModuleView.FireProjectile(weapon, ScreenHelpers.BottomRightStaticPoint, Quaternion.Euler(0, 0, 45), WeaponsModuleView.gameObject.tag, null, 1);
        }

        /// <summary>
        /// Requests a weapon by the string name of GilgameshAxe; it is virtual so a state can
        /// supply a different weapon.
        /// </summary>
        protected virtual Weapon GetWeapon()
        {
            return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshAxe.ToString());
        }
    }
}
