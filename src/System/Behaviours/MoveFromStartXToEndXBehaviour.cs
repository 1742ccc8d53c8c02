/*
 * Slides the object sideways toward EndX at Speed units per second and deactivates it on arrival.
 * Each time it is enabled it is moved back to StartX and can get a random height within the
 * world's vertical extent. -1 marks either end as unset: StartX then becomes the starting x, and
 * EndX its mirror across x = 0.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class MoveFromStartXToEndXBehaviour : ViewBase
    {
        public float StartX = -1;
        public float EndX = -1;
        public float Speed = 0.1f;
        public bool RandomY = true;
        protected override void Start()
        {
            base.Start();
            if (StartX == -1)
            {
                StartX = transform.position.x;
            }
            if (EndX == -1)
            {
                // E.g. starting at x = -8 gives EndX 8.
                EndX = transform.position.x*-1;
            }
        }

        private void FixedUpdate()
        {
            var delta = EndX - transform.position.x;
            if (delta > 0)
            {
                transform.position += new Vector3(Speed * Time.deltaTime, 0);   
            }else
            {
                transform.position -= new Vector3(Speed * Time.deltaTime, 0);
            }
            // Coming within 0.1 units counts as arrival.
            if (Mathf.Abs(delta) < 0.1)
            {
                gameObject.SetActive(false);
            }
        }

        private void OnEnable()
        {
            // OnEnable runs before Start, so on the first enable StartX can still be -1 and the
            // position is left as placed.
            if (StartX != -1)
            {
                transform.position = new Vector3(StartX, transform.position.y);
            }
            if (RandomY)
            {
                transform.position = new Vector3(transform.position.x, Random.Range(-ScreenHelpers.WorldSize.y, ScreenHelpers.WorldSize.y));
            }
        }
    }
}
