/*
 * Repeating background layer that SceneriesView moves to the end of the strip when it leaves the
 * screen, instead of destroying it.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class BackgroundLayerView : BackgroundView
    {
        protected override void OnOffScreen()
        {
            SceneriesView.TranslateToEnd(gameObject);
        }

        protected override void OnDestroy()
        {
            // Unity's overloaded null check skips deregistration when the scenery view or this
            // object has already been destroyed, e.g. while a scene unloads.
            if (!SceneriesView || !gameObject)
                return;

            SceneriesView.RemoveBackground(gameObject);
            base.OnDestroy();
        }
    }
}
