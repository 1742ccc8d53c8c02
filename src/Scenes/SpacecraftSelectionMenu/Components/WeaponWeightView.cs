/*
 * Animated text label that shows a weapon weight's localized name, tinted by the WeightPaletteView
 * on the same object. SetWeaponWeight stores the weight and refreshes the text and colour, and
 * each letter the animator adds is recoloured with the stored colour.
 */
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    public class WeaponWeightView : TextAnimator
    {
        /// <summary>
        /// While this is null, a refresh leaves the text and colour unchanged.
        /// </summary>
        public WeaponWeight? Weight;

        private Color _currentColor;

        private WeightPaletteView _weightPalette;

        protected override void Start()
        {
            base.Start();
            _weightPalette = GetComponent<WeightPaletteView>();
        }

        public void SetWeaponWeight(WeaponWeight weaponWeight)
        {
            Weight = weaponWeight;
            UpdateLanguageSpecificComponents();
        }

        protected override void UpdateLanguageSpecificComponents()
        {
            base.UpdateLanguageSpecificComponents();

            if (Weight != null)
            {
                if (Weight.Value == WeaponWeight.None)
                {
                    // None shows a blank space rather than a localized word, but it still gets a
                    // palette colour below.
                    Text = " ";
                }
                else
                {
                    // The resource key is the enum name in lower case, e.g. WeaponWeight.Heavy
                    // looks up "heavy".
                    Text = ResourceManager.GetString(Weight.ToString().ToLower());
                }
                // _weightPalette is fetched in Start, so this path needs Start to have run.
                _currentColor = _weightPalette.GetColor(Weight.Value);
            }
        }

        protected override void AddNextLetter()
        {
            base.AddNextLetter();
            // The colour is reapplied on every letter, so a new weight's colour shows from the
            // next animated letter on.
            TextComponent.color = _currentColor;
        }
    }
}
