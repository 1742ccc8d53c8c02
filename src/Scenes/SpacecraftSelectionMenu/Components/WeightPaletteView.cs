/*
 * Maps each weapon weight to a colour set on the component, for tinting weight labels.
 */
using System;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    public class WeightPaletteView : ViewBase
    {
        public Color LightColor;
        public Color MediumColor;
        public Color HeavyColor;
        public Color SuperHeavyColor;

        public Color GetColor(WeaponWeight weight)
        {
            switch (weight)
            {
                case WeaponWeight.Light: return LightColor;
                case WeaponWeight.Medium: return MediumColor;
                case WeaponWeight.Heavy: return HeavyColor;
                case WeaponWeight.SuperHeavy: return SuperHeavyColor;
                // None has no configurable colour and is always gray.
                case WeaponWeight.None: return Color.gray;
                // Any other enum value throws, so a new weight value needs its own case here.
                default:  throw new InvalidOperationException();
            }
        }
    }
}
