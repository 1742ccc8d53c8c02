/*
 * Scenery piece scrolled by BackgroundView and spawned by SceneriesView. It is randomly oriented
 * on Start. Once off screen, it reports the prefab it was cloned from and destroys itself.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class BackgroundComponentView : BackgroundView
    {
        [Header("Spawning Point Limits in %")]

        [Range(0, 200)]
        public int X = 100;

        [Range(0, 200)]
        public int Y;

        [HideInInspector]
        public Vector2 SpawnLimits
        {
            get { return new Vector2(X, Y); }
        }

        public float SpawnY = float.MaxValue;
        public bool FlipVertically;

        public bool RandomRotation = true;
        public bool RandomFlip = true;

        [HideInInspector]
        public GameObject ClonedFrom;

        protected override void Start()
        {
            base.Start();

            if (FlipVertically)
                this.transform.rotation *= Quaternion.Euler(180, 0, 0);

            if (RandomRotation)
                this.transform.rotation = Quaternion.Euler(0, 0, Random.Range(0, 360));
            
            if (RandomFlip)
            {
                var body = GetComponent<SpriteRenderer>();
                // Random.Range with integers excludes 10, so values 6 to 9 pass: a 40% chance for
                // each axis.
                body.flipY = Random.Range(0, 10) > 5;
                body.flipX = Random.Range(0, 10) > 5;
            }
        }

        protected override void OnOffScreen()
        {
            // ClonedFrom identifies the source prefab so SceneriesView can track which components
            // are on screen.
            SceneriesView.ComponentExited(ClonedFrom);

            Destroy(gameObject);
        }
    }
}
