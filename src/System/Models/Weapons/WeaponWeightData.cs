/*
 * Maps each weapon weight to a speed modifier, from 0.1 for Light up to 0.4 for SuperHeavy; each
 * instance builds its own table.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Assets.Scripts.System.Models.Weapons
{
    public class WeaponWeightData
    {
        private readonly Dictionary<WeaponWeight, float> _speedModifiers =
            new Dictionary<WeaponWeight, float>{
                                    {WeaponWeight.Light, 0.1f},
                                    {WeaponWeight.Medium, 0.2f},
                                    {WeaponWeight.Heavy, 0.3f},
                                    {WeaponWeight.SuperHeavy, 0.4f}
                                };

        public WeaponWeightData()
        {
        }
        
        /// <summary>
        /// A weight that is not in the table throws KeyNotFoundException.
        /// </summary>
        public float GetSpeedModifier(WeaponWeight weight)
        {
            return _speedModifiers[weight];
        }
    }
}
