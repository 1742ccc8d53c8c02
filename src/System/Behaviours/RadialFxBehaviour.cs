/*
 * Overrides UpwardFxBehaviour's positioning to nudge the effect by a random offset within a circle
 * of radius 3, scaled by Speed and MyTime.
 */
using UnityEngine;


namespace Assets.Scripts.System.Behaviours
{
    public class RadialFxBehaviour : UpwardFxBehaviour
    {
        private readonly float _spawnRandomLimit = 3f;

        protected override void SetPosition()
        {
            var randomPos = (Vector3)Random.insideUnitCircle * _spawnRandomLimit;
            transform.position = transform.position + randomPos * Speed * MyTime;
        }
    }
}
