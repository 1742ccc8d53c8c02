/*
 * Grows the object to scale 1 over ScaleTime seconds from the moment Start runs, then removes this
 * component.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    class ScaleAtStartBehaviour : ViewBase
    {
        public float StartScale = 0.1f;
        public float ScaleTime = 1f;

        private float _startTime;

        protected override void Start()
        {
            transform.localScale = new Vector3(StartScale, StartScale, StartScale);
            _startTime = Time.time;
            base.Start();
        }

        private void FixedUpdate()
        {
            // Elapsed fraction of ScaleTime; e.g. 0.5 s into a 1 s ScaleTime gives scale 0.5.
            // Scale follows this fraction from 0, so StartScale shows only until the first physics
            // step.
            var deltaTime = (Time.time - _startTime)/ScaleTime;
            if (deltaTime > 1)
            {
                deltaTime = 1;
            }
            transform.localScale = new Vector3(deltaTime,deltaTime,deltaTime);
            if (deltaTime == 1)
            {
                // Only the component is destroyed, leaving the object at scale 1.
                Destroy(this);
            }
        }
    }
}
