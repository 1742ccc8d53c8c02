/*
 * Each physics step, sets the vertical scale to a random value between Min and Max, keeping x and
 * forcing z to 1.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class RandomScaleY : MonoBehaviour
    {
        public float Min;
        public float Max;

        private void FixedUpdate()
        {
            var scale = Random.Range(Min, Max);
            transform.localScale = new Vector3(transform.localScale.x, scale, 1);
        }
    }
}
