/*
 * List item for one spacecraft. DoStart loads the sprite named after the spacecraft into its
 * Image, and Update grows the selected item to full size while the others shrink to half size.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Resources;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections.Generic;
    using global::UnityEngine;

    public class SpacecraftSelectionDataTemplate : ListViewItem<Spacecraft>
    {
        protected override void Start()
        {
            base.Start();
        }

        private void Update()
        {
            // Each frame closes 30% of the gap to the target. An item selected at scale 0.5 goes
            // to 0.65, then 0.755, until Unity's approximate Vector3 equality stops it.
            float speed = 0.3f;
            var desiredScale = new Vector3(0.5f, 0.5f, 0.5f);
            if (IsSelected)
            {
                desiredScale = new Vector3(1f, 1f, 1f);
            }

            if (desiredScale == gameObject.transform.localScale)
            {
                return;
            }

            var toScale = desiredScale - gameObject.transform.localScale;
            gameObject.transform.localScale = (gameObject.transform.localScale + new Vector3(toScale.x * speed, toScale.y * speed, toScale.z * speed));

        }

        public override void DoStart()
        {
            gameObject.GetComponent<UnityEngine.UI.Image>().LoadSpacecraftSprite(Item.Name);
        }
    }
}
