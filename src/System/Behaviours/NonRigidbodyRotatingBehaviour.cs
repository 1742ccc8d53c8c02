/*
 * Spins the transform about z at AngularSpeed degrees per second without physics. A random start
 * angle, a speed drawn from MinAngularSpeed..MaxAngularSpeed and a random direction can each be
 * chosen once in Start.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class NonRigidbodyRotatingBehaviour : MonoBehaviour
    {
        public float AngularSpeed = 25;
        public bool RandomStartingRotation = false;
        public bool UseRandomSpeedInterval = false;
        public bool RandomInvert = false;
        public float MinAngularSpeed = 25;
        public float MaxAngularSpeed = 25;

        private void Start()
        {
            if (RandomStartingRotation)
            {
                // The integer Range excludes 360, giving whole degrees from 0 to 359.
                transform.rotation = Quaternion.Euler(0, 0, Random.Range(0, 360));
            }
            if (UseRandomSpeedInterval)
            {
                AngularSpeed = Random.Range(MinAngularSpeed, MaxAngularSpeed);
            }
            if (RandomInvert)
            {
                // Range(0,10) yields 0..9, and the 5 odd values flip the direction, a 50% chance.
                AngularSpeed *= Random.Range(0,10) % 2 != 0? -1:1;
            }
        }

        private void Update()
        {
            transform.rotation *= Quaternion.Euler(0,0, Time.deltaTime*AngularSpeed);
        }
    }



}
