/*
 * Turret weapons module mounted under another weapons module. It targets its parent's module,
 * fires at its own rotation relative to that parent, and pauses its autonomous rotation while its
 * lasers are on.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class EnemyTurretWeaponsModuleView : EnemyWeaponsModuleView
    {
        private AutonomousRotationBehaviour _autonomousRotationBehaviour;

        protected override void Start()
        {
            base.Start();

            _autonomousRotationBehaviour = GetComponent<AutonomousRotationBehaviour>();
        }

        protected override Quaternion CalculateRotation(int i)
        {
            Quaternion parentRotation = gameObject.transform.rotation;
            Quaternion parentRotation2 = gameObject.GetComponent<Transform>().rotation;
            // The inverse of the parent's rotation times this rotation gives the turret's rotation
            // relative to its parent; the index is not used.
            return Quaternion.Inverse(TargetWeaponsModuleView.transform.rotation) * transform.rotation;
        }

        protected override void SetTargetWeaponsModule()
        {
            TargetWeaponsModuleView = transform.parent.gameObject.GetComponent<WeaponsModuleView>();
        }

        protected override void StartLasers()
        {
            base.StartLasers();

            if (!WeaponHelpers.HasLasers(Loadout) || !_autonomousRotationBehaviour)
                return;

            // Freezing the rotation keeps the beam steady; nothing changes when the loadout has no
            // lasers or the behaviour is missing.
            _autonomousRotationBehaviour.IsEnabled = false;
        }

        protected override void StopLasers()
        {
            base.StopLasers();

            if (!WeaponHelpers.HasLasers(Loadout) || !_autonomousRotationBehaviour)
                return;

            _autonomousRotationBehaviour.IsEnabled = true;
        }
    }
}
