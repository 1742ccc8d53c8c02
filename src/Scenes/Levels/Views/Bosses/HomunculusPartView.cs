/*
 * Base behaviour for homunculus boss parts: optional timed self-destruction, a start sound that
 * depends on part type, and an explosion that ExplodingWaitTime can delay. Explode sets Exploding
 * immediately, before any delay ends. This lets DestroyAfter and HomunculusHeadView check it and
 * avoid exploding twice.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses {
    public class HomunculusPartView : SpacecraftView {
        public float ExplodingWaitTime;
        
        public bool Exploding { get; protected set; }

        [Inject]
        public WaveController WaveController { get; set; }
        
        /// <summary>
        /// Null when Spacecraft is not a HomunculusPart. Start and PlayOpenSound read it directly,
        /// so every part must be given a HomunculusPart.
        /// </summary>
        public HomunculusPart Part {
            get { return Spacecraft as HomunculusPart; }
        }

        protected override IEnumerator HitBlinking(SpriteRenderer sRenderer) {
            return base.HitBlinking(sRenderer);
        }

        protected override void Start() {
            base.Start();
            // An AliveTime of 0 starts no timer.
            if (Part.AliveTime != 0) {
                StartCoroutine(DestroyAfter(Part.AliveTime));
            }

            PlayOpenSound();
        }

        private void PlayOpenSound() {
            // Medium, regular and small eyes share one sound. Types not listed here play no sound.
            if (Part.PartType == HomunculusPartType.MediumEye ||
                Part.PartType == HomunculusPartType.RegularEye ||
                Part.PartType == HomunculusPartType.SmallEye) {
                AudioService.PlayMiscSound(MiscSound.HomunculusSmallEye);
                return;
            }

            if (Part.PartType == HomunculusPartType.BigEye) {
                AudioService.PlayMiscSound(MiscSound.HomunculusBigEye);
                return;
            }

            if (Part.PartType == HomunculusPartType.Belly) {
                AudioService.PlayMiscSound(MiscSound.HomunculusMouth);
                return;
            }
        }

        private IEnumerator DestroyAfter(float aliveTime) {
            yield return new WaitForSeconds(aliveTime);
            // If the part exploded during the wait, it is neither exploded nor reported again.
            if (Exploding) {
                yield break;
            }
            Explode();

            try {
                // Reports the timed-out part to the wave controller with false. Any exception from
                // that call is swallowed.
                WaveController.SpacecraftDestroyed(Spacecraft, false);
            } catch (global::System.Exception) {
                
            }
        }

        public override void Explode() {
            Exploding = true;

            // A wait time of 0 explodes at once. Otherwise the base explosion runs after the
            // delay, while Exploding is already true.
            if (ExplodingWaitTime != 0) {
                StartCoroutine(ExplodeAfter(ExplodingWaitTime));
                return;
            }

            base.Explode();
        }

        private IEnumerator ExplodeAfter(float explodingWaitTime) {
            yield return new WaitForSeconds(explodingWaitTime);
            base.Explode();
        }
    }
}
