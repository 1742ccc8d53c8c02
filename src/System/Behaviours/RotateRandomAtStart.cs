/*
 * Once at Start, sets a random z rotation between MinAngle and MaxAngle degrees; with the defaults
 * it can be anywhere from 0 to 360.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class RotateRandomAtStart : ViewBase
    {
        public float MinAngle = 0;
        public float MaxAngle = 360;

        protected override void Start()
        {
            base.Start();
            transform.rotation = Quaternion.Euler(0,0,Random.Range(MinAngle, MaxAngle));
        }

    }
}
