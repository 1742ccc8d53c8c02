/*
 * Combines cloaking, shields and invincibility on a ship into its sprite tint, its invincibility
 * flag and which collider is active. Invincibility is counted so that overlapping sources can
 * stack. While the count is above zero a cloaked ship is shown untinted, and when the count drops
 * back to zero the cloak fade restarts. SetColliders disables both colliders while cloaked;
 * otherwise it enables the shield collider if a shield is reported, or else the ship's own
 * collider.
 */
using System.Collections;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Perk
{
    public class RuntimeFeatureModule : ViewBase
    {
        private bool _isCloaked;
        private SpacecraftView _spacraftViewInstance;
        private SpacecraftView SpacraftView
        {
            get
            {
                // Looked up on first use and reused after that.
                return _spacraftViewInstance ??
                       (_spacraftViewInstance = GetComponent<SpacecraftView>());
            }
        }

        private ShieldView _shield;
        private int _invincibilityCount = 0;

        protected override void Start()
        {
            base.Start();
        }

        public void ReportShield(ShieldView v, bool isActive)
        {
            // Any inactive report clears the stored shield, whichever view sends it.
            _shield = isActive ? v : null;
            SetColliders();
        }

        private void SetColliders()
        {
            if (_isCloaked)
            {
                SpacraftView.SetCollider(false);
                if (_shield != null)
                {
                    _shield.SetCollider(false);
                }
            }
            else
            {
                if (_shield != null)
                {
                    _shield.SetCollider(true);
                }
                else
                {
                    SpacraftView.SetCollider(true);

                    if (_shield != null)
                    {
                        _shield.SetCollider(true);
                    }
                }
            }
        }

        public void SetInvincibility(bool isActive)
        {
            // Example: two effects turning on give 2; one turning off leaves 1, so the ship stays
            // invincible until both end.
            _invincibilityCount += isActive ? 1 : -1;

            var sprite = GetComponent<SpriteRenderer>();
            if (_isCloaked && _invincibilityCount > 0)
            {
                StopCloak(sprite);
            }

            if (_isCloaked && _invincibilityCount == 0)
            {
                StartCoroutine(StartCloaking(sprite));
            }

            SpacraftView.Spacecraft.IsInvincible = _invincibilityCount > 0;

            SetColliders();
        }

        public void SetCloaking(bool isActive)
        {
            var sprite = GetComponent<SpriteRenderer>();
            _isCloaked = isActive;

            // Cloaking while invincible skips the fade and resets the colour, but SetColliders
            // still turns the colliders off.
            if (_isCloaked && _invincibilityCount == 0)
            {
                StartCoroutine(StartCloaking(sprite));
            }
            else
            {
                StopCloak(sprite);
                SetColliders();
            }
        }

        private static void StopCloak(SpriteRenderer sprite)
        {
            sprite.ResetColor();
        }

        private IEnumerator StartCloaking(SpriteRenderer sprite)
        {
            // Twenty steps of 0.02 take the colour value from 1 to 0.6 over about 0.3 seconds; the
            // loop stops early if cloaking ends.
            float value = 1f;
            int counter = 0;

            while (counter < 20 && _isCloaked)
            {
                value -= 0.02f;
                sprite.SetRgb(value);
                yield return new WaitForSeconds(0.015f);
                counter++;
            }

            // Colliders are switched off only once the fade finishes and the ship is still
            // cloaked.
            if (_isCloaked)
            {
                SetColliders();
            }

        }
    }
}
