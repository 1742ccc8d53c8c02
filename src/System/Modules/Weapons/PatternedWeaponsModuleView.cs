/*
 * Base for modules that fire a ProjectilePattern. Each sub-projectile uses its own pattern weapon
 * and rotation, and fires from a point offset from this object.
 */
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public abstract class PatternedWeaponsModuleView : WeaponsModuleView
    {
        public ProjectilePattern ProjectilePattern { protected get; set; }

        /// <summary>
        /// The point lies along this object's up vector, turned by the pattern rotation and scaled
        /// by the offset. An offset of 0.5 with a 90° z rotation on an unrotated object lands 0.5
        /// units to the left.
        /// </summary>
        protected Vector2 GetFiringPoint(int index)
        {
            return (Vector2)(transform.position +
                   (ProjectilePattern.FiringPointOffsets[index] * (ProjectilePattern.Rotations[index]*transform.up)));
        }

        protected virtual void OnFireSubProjectiles()
        { }

        /// <summary>
        /// The hook runs before any shot. The pattern arrays need at least NumberOfProjectiles
        /// entries.
        /// </summary>
        protected void FireSubprojectiles(string sourceTag = null, ProjectileInformation information = null)
        {
            OnFireSubProjectiles();
            for (int index = 0; index < ProjectilePattern.NumberOfProjectiles; index++)
            {
                FireWeapon(ProjectilePattern.Weapons[index],
                    GetFiringPoint(index), ProjectilePattern.Rotations[index], sourceTag, information);
            }

        }
    }
}
