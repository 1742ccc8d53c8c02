/*
 * Each physics step, turns toward Target at AngularSpeed degrees per second, preferring the
 * RadarView's current target when there is one, and copies the target rotation onto
 * ChildrenToBeRotated. SetRotationOnChildrenOnly leaves the object's own rotation alone so only
 * the children turn. When the current z angle lies outside MinRotation..MaxRotation, the bound
 * itself becomes the target.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class LookAtBehaviour : AutonomousRotationBehaviour
    {
        public Transform Target;
        public bool SetRotationOnChildrenOnly;
        public int MinRotation=-360;
        public int MaxRotation=360;
        private RadarView _radar;

        public GameObject[] ChildrenToBeRotated;

        protected override void Start()
        {
            base.Start();
            _radar = GetComponent<RadarView>();
        }

        private void FixedUpdate()
        {
            // Target must already be set before the radar can replace it; a null Target stops all
            // turning.
            if (Target==null) return;
            if (_radar != null && _radar.Target!=null)
            {
                Target = _radar.Target.transform;
            }
            // Unity's boolean check also catches a destroyed target transform.
            if (!Target) return;
            var targetRotation = TransformHelpers.GetTargetRotation(transform, Target.transform.position, TransformHelpers.FacingDirection.Right);
            // eulerAngles.z is always 0..360, so the default bounds of -360 and 360 never apply;
            // e.g. MaxRotation 90 with z at 120 aims at 90.
            var rot = transform.rotation.eulerAngles.z;
            if (rot>MaxRotation)
            {
                targetRotation = Quaternion.Euler(0,0,MaxRotation);
            }else if (rot < MinRotation)
            {
                targetRotation=Quaternion.Euler(0, 0, MinRotation);
            }
            if(!SetRotationOnChildrenOnly)
                transform.rotation = Quaternion.RotateTowards(transform.rotation, targetRotation, AngularSpeed * Time.fixedDeltaTime);

            // Children snap to the target rotation at once, while the object itself turns
            // gradually.
            RotateChildren(targetRotation);
        }

        private void RotateChildren(Quaternion rotation)
        {
            if (ChildrenToBeRotated == null || ChildrenToBeRotated.Length==0) return;
            foreach (var child in ChildrenToBeRotated)
            {
                child.transform.rotation = rotation;
            }
        }
    }
}
