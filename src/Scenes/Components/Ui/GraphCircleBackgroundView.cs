/*
 * Sizes one background circle from the Radius and SceneryType set before Start, and loads its
 * tiled scenery. It then picks a dithering sprite whose size is a step of 500 that stays below the
 * diameter and never exceeds 6000.
 */
using System;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Levels.Views;
using UnityEngine;
using UnityEngine.UI;
using Vector2 = UnityEngine.Vector2;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class GraphCircleBackgroundView : ViewBase
    {
        public RectTransform MainTransform;
        public RectTransform ChildTransform;
        public Image Scenery;
        public SceneryType SceneryType;
        public float Radius;
        const int MaxDithering = 6500;

        protected override void Start()
        {
            base.Start();
            Scenery.LoadSprite("Sprites/Backgrounds/Tiles/", SceneryType.ToString());
            Scenery.type = Image.Type.Tiled;
            Scenery.preserveAspect = false;

            // Set outer and inner background size
            var diameter = Radius * 2;
            ChildTransform.sizeDelta = new Vector2(diameter, diameter);
            MainTransform.sizeDelta = new Vector2(diameter, diameter);

            // Set dithering circle size
            var ditheringToUse = MaxDithering;
            if (MainTransform.sizeDelta.x < MaxDithering)
            {
                // Diameters under 6500 round down to a multiple of 500; for example, 2400 gives
                // 2000. Larger diameters always use 6000.
                ditheringToUse = ((int)MainTransform.sizeDelta.x / 500) * 500;
            }
            else
            {
                ditheringToUse = ditheringToUse - 500;
            }
            gameObject.GetComponent<Image>().LoadSpriteUnrestricted(string.Format("Sprites/Backgrounds/Tiles/dithering{0}", ditheringToUse), string.Empty);
        }
    }
}
