/*
 * Plays random effect animations on the children of its GameObject. Start collects the direct
 * children, sets the Animator bool merchant on each one when IsMerchant is already true, and
 * starts an endless coroutine. IsMerchant is read only in Start, so a later change leaves the
 * animators as they are.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections;
    using global::UnityEngine;

    public class SelectionEffectBackgroundManager : ViewBase
    {
        public bool IsMerchant { private get; set; }
        private List<GameObject> _effects = new List<GameObject>();

        protected override void Start()
        {
            base.Start();
            foreach (Transform t in gameObject.transform)
            {
                _effects.Add(t.gameObject);
            }

            if (IsMerchant)
            {
                foreach (var e in _effects)
                {
                    e.GetComponent<Animator>().SetBool("merchant", true);
                }
            }
            StartCoroutine(StartShowingEffects());
        }

        IEnumerator StartShowingEffects()
        {
            while (true)
            {
                var nrOfConcurrent = UnityEngine.Random.Range(0, 5);
                for (int i = 0; i < nrOfConcurrent; i++)
                {
                    // Each pick fires trigger "0" or "1" by the child's index parity, then waits
                    // up to half a second.
                    var idx = UnityEngine.Random.Range(0, _effects.Count);
                    var animator = _effects[idx].GetComponent<Animator>();
                    animator.SetTrigger((idx % 2).ToString());
                    yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 0.5f));
                }
            }
        }
    }
}
