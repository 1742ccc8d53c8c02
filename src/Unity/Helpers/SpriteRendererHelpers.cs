/*
 * Extension helpers that tint or fade sprite renderers, UI images and colors, plus a sprite loader
 * that reads from Resources by a joined path. Each tint method replaces the whole color rather
 * than blending with the current one.
 */
using Assets.Scripts.Scenes.Levels.Views;
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
    public static class SpriteRendererHelpers
    {
        /// <summary>
        /// Keeps the current RGB and writes the new alpha back to the renderer. It returns the
        /// color it set, so callers can reuse it without reading the renderer again.
        /// </summary>
        public static Color ChangeAlpha(this SpriteRenderer renderer, float newAlpha)
        {
            var col = renderer.color;
            var finalColor = new Color(col.r, col.g, col.b, newAlpha);
            renderer.color = finalColor;
            return finalColor;
        }

        public static void SimpleHitColor(this SpriteRenderer spriteRenderer)
        {
            // Unity's bool conversion skips renderers that are null or destroyed.
            if (spriteRenderer)
                spriteRenderer.color = new Color(1f, 0.3f, 0.3f, 0.3f);
        }

        public static void ResetColor(this SpriteRenderer spriteRenderer)
        {
            if (spriteRenderer)
                spriteRenderer.color = new Color(1f, 1f, 1f, 1f);
        }

        public static void SetRgb(this SpriteRenderer spriteRenderer, float value)
        {
            if (spriteRenderer)
                spriteRenderer.color = new Color(value, value, value, value);
        }

        public static Color ChangeAlpha(this Color color, float newAlpha)
        {
            var c = new Color(color.r, color.g, color.b, newAlpha);
            return c;
        }

        public static void ChangeColorAlpha(this UnityEngine.UI.Image image, float newAlpha)
        {
            image.color = ChangeAlpha(image.color, newAlpha);
        }

        /// <summary>
        /// The two strings are joined with no separator, so basePath must end with a slash; for
        /// example "Sprites/" + "ship1" loads Sprites/ship1.
        /// </summary>
        public static Sprite LoadSprite(string basePath, string id)
        {
            var path = basePath + id;
            var sprite = Resources.Load<Sprite>(path);
            return sprite;
        }
    }
}
