/*
 * At random intervals between MinTimeBetweenActivations and MaxTimeBetweenActivations, picks one
 * child Animator, activates it and places it at a random screen point with a random rotation.
 * Start collects every child Animator, including inactive ones, and builds an index array 0..n-1
 * that Update shuffles to choose from.
 */
using Assets.Scripts.Unity.Helpers;
using strange.extensions.mediation.impl;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    class EnableAnimatorBehaviour : View
    {
        public int MaxElementsOnScreen = 1;
        public float MinTimeBetweenActivations = 0.5f;
        public float MaxTimeBetweenActivations = 2f;
        private float _nextTime;
        private Animator[] _elements;
        private Vector3 _spriteSize;
        private int[] _array;

        protected override void Start()
        {
            base.Start();
            _spriteSize = GetComponent<SpriteRenderer>().bounds.size;
            _elements = GetComponentsInChildren<Animator>(true);
            _array = new int[_elements.Length];
            for (int i = 0; i < _array.Length; i++)
            {
                _array[i] = i;
            }
        }

        private void Update()
        {
            // _nextTime starts at 0, so the first activation happens on the first frame.
            if (_nextTime > Time.time) return;
            _nextTime = Time.time + Random.Range(MinTimeBetweenActivations, MaxTimeBetweenActivations);
            // One index is taken per activation; e.g. with 4 children one of 0..3 is picked.
            foreach (var i in _array.UniqueShuffle().Take(1))
            {
                var animator = _elements[i];
                animator.gameObject.SetActive(true);
                animator.enabled = true;
                var point = ScreenHelpers.GetRandomPointOnScren(1.0f);
                animator.gameObject.transform.position = point - gameObject.transform.position;
                // The integer Range excludes its upper bound, so the angle is a whole number from
                // 0 to 179 degrees.
                animator.transform.rotation = Quaternion.Euler( 0, 0, Random.Range(0, 180) );
            }
        }
    }
}
