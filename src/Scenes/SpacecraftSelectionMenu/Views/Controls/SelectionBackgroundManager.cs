/*
 * Switches the selection screen between regular and merchant looks. The merchant title is shown
 * only in merchant mode, and every SelectionEffectBackgroundManager found under the background
 * images gets the matching IsMerchant flag. A mode requested before Start has collected those
 * effects is kept in _merchant and applied in Start.
 */
using Assets.Scripts.IOToolkit.Views;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections;
    using global::UnityEngine;

    public class SelectionBackgroundManager : ViewBase
    {
        public Image[] Backgrounds;
        public GameObject MerchantTitle;
        private List<SelectionEffectBackgroundManager> _effects;
        /// <summary>
        /// -1 means no pending mode; 0 is regular and 1 is merchant.
        /// </summary>
        private int _merchant = -1;

        protected override void Start()
        {
            base.Start();
            _effects = Backgrounds.Select(b => b.GetComponentInChildren<SelectionEffectBackgroundManager>())
                .Where(b => b != null).ToList();
            if (_merchant != -1)
            {
                SetMerchantOnEffects(_merchant);
            }
        }

        public void SetMerchantBackgrounds()
        {
            SetMerchantOnEffects(1);

            var backgrounds = Resources.LoadAll<Sprite>("Sprites/UI/Backgrounds/Merchant");
            foreach (var background in Backgrounds)
            {
                // First throws if the merchant folder has no sprite with the background image's
                // name. SetRegularBackgrounds changes no sprites.
                background.sprite = backgrounds.First(f => f.name == background.name);
            }
        }

        public void SetRegularBackgrounds()
        {
            SetMerchantOnEffects(0);        
        }

        private void SetMerchantOnEffects(int merchant)
        {
            MerchantTitle.SetActive(merchant == 1);
            if (_effects == null)
            {
                _merchant = merchant;
                return;
            }

            foreach (var effect in _effects)
            {
                effect.IsMerchant = merchant == 1;
            }
            _merchant = -1;
        }
    }
}
