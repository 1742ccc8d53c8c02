/*
 * Gives the belly a brief red hit flash and, on explosion, turns every direct child of
 * TeethContainerGameObject into a free physics body flung at random before the shared part
 * explosion runs.
 */
using System.Collections;
using Assets.Scripts.System.Behaviours;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses {
    public class HomunculusBelly : HomunculusPartView {

        public GameObject TeethContainerGameObject;

        protected override IEnumerator HitBlinking(SpriteRenderer sRenderer) {
            sRenderer.color = new Color(1f, 0.3f, 0.3f, 1f);
            yield return new WaitForSeconds(0.05f);
            Unity.Helpers.SpriteRendererHelpers.ResetColor(sRenderer);
        }

        public override void Explode() {
            // Each tooth gets a Rigidbody2D if it has none, its Animator is switched off, and a
            // FadeOutBehaviour is added.
            foreach (var teeth in TeethContainerGameObject.transform) {
                var tooth = ((Transform) teeth).gameObject;
                var rg = tooth.GetComponent<Rigidbody2D>();
                if (!rg) {
                    rg = tooth.AddComponent<Rigidbody2D>();
                }
                
                tooth.GetComponent<Animator>().enabled = false;
                tooth.AddComponent<FadeOutBehaviour>();
                
                rg.drag = 1f;
                // Random.Range with int arguments excludes the max, so each impulse component and
                // the torque fall in -30..29.
                rg.AddForce(new Vector2(Random.Range(-30, 30), Random.Range(-30, 30)), ForceMode2D.Impulse);
                rg.AddTorque(Random.Range(-30, 30));
            }
            base.Explode();
        }
    }
}
