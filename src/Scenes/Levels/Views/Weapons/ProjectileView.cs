/*
 * Root of the projectile views. Start finds the sprite renderer to tint: this object's own, or
 * else the single one among its children. On becoming visible it takes the Weapon's player colour,
 * or its enemy colour when the object is on the EnemyProjectiles layer. Every half second it
 * checks whether the object is off screen beyond a 1.5 margin and calls the overridable
 * MarkAsDestroyed. FadeToZero is a coroutine that fades that renderer's alpha for subclasses.
 */
using System.Collections;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public abstract class ProjectileView : ViewBase
    {
        public bool DoNotPool;
        public string EffectsData { get; set; }
        public Color EnemyOverlayColor = new Color32(255, 255, 255, 255);
        public Color OriginalColor = new Color32(255, 255, 255, 255);
        public bool IgnoreColorChange;
        private SpriteRenderer _renderer;
        private float _time;
        private const float _checkScreenPeriod = 0.5f;
        private float _startTime;
        private bool IsEnemy
        {
            get { return gameObject.layer == LayerMask.NameToLayer("EnemyProjectiles"); }
        }

        protected override void Start()
        {
            base.Start();
            _renderer = GetComponent<SpriteRenderer>();
            if (_renderer == null && gameObject.transform.childCount > 0)
            {
                // Single throws unless exactly one SpriteRenderer is found; the renderer stays
                // null when there are no children.
                _renderer = GetComponentsInChildren<SpriteRenderer>().Single(); 
            }
            _startTime = UnityEngine.Time.time;
        }

        /// <summary>
        /// Unity message; without a Weapon the colour is left unchanged.
        /// </summary>
        public virtual void OnBecameVisible()
        {
            if (Weapon == null) return;
            if (Weapon.PlayerColor != null)
            {
                _renderer.color = !IsEnemy ? Weapon.PlayerColor : Weapon.EnemyColor;
            }
        }
        public virtual void MarkAsDestroyed()
        {
            Destroy(gameObject);
        }

        protected virtual global::System.Type GetTypeForPool()
        {
            return GetType();
        }

        private void Update()
        {
            if (!gameObject)
                return;
            // The off-screen check runs about every 0.5 s instead of every frame; resetting to 0
            // drops any leftover fraction.
            if (_time >= _checkScreenPeriod)
            {
                _time = 0;
                RareUpdate();
            }

            _time += UnityEngine.Time.deltaTime;
        }

        private void RareUpdate()
        {
            if (gameObject.IsOffScreen(1.5f))
            {
                MarkAsDestroyed();
                return;
            }
        }

        protected IEnumerator FadeToZero(float duration)
        {
            var startTime = UnityEngine.Time.time;
            Color startColor = _renderer.color;
            Color endColor = startColor;
            endColor.a = 0;
            while (UnityEngine.Time.time < (startTime + duration))
            {
                // Progress runs from 0 to 1 over the duration; at half the duration alpha is half
                // of its start.
                _renderer.color =
                    Color.Lerp(startColor, endColor, (UnityEngine.Time.time - startTime) / duration);
                yield return null;
            }
            // Forces alpha to exactly 0 even if the last frame fell short; a duration of 0 skips
            // the loop and lands here.
            _renderer.color = endColor;
        }

        /// <summary>
        /// Read by OnBecameVisible and by subclasses for the projectile speed and the
        /// NonDestructive flag.
        /// </summary>
        public Weapon Weapon { get; set; }
        public ProjectileInformation Information { get; set; }
        public SpacecraftView Player { get; set; }
    }
}
