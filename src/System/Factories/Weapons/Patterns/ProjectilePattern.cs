/*
 * Output of a pattern build: parallel arrays sized by SetNumberOfProjectiles, holding each slot's
 * weapon copy, rotation and firing offset.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns
{
    public class ProjectilePattern
    {
        public Weapon[] Weapons;
        public Quaternion[] Rotations;
        public float[] FiringPointOffsets;
        public int NumberOfProjectiles;
    }
}
