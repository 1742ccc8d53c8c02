/*
 * Fires every weapon in an arsenal for a limited time, then removes itself. SetParameters must run
 * before the first Update, which reads the arsenal. Update advances its own timer each frame and
 * waits out the delay. During the duration it fires each weapon whenever its fire rate allows, and
 * afterwards it destroys this component. Derived classes choose the firing point and may react to
 * each shot.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public abstract class ContinuousFiringSourceWeaponsModuleView : WeaponsModuleView
    {
        private float _duration;

        private float _delay;

        private Arsenal _arsenal;

        private string _creator;

        private float _time;

        public void SetParameters(float duration, Arsenal arsenal, float delay=0, string creator = null)
        {
            _duration = duration;
            _delay = delay;
            _arsenal = arsenal;
            _creator = creator;
        }

        protected override void Update()
        {
            // With delay 1 and duration 2, nothing fires until the timer reaches 1, weapons fire
            // up to 3, and the next frame removes the component.
            if (_time < _delay)
            {
                //wait
            }
            else if (_time <= _duration + _delay)
            {
                foreach (var weaponSlot in _arsenal)
                {
                    if(Time.time<weaponSlot.Weapon.NextFireTime)
                        continue;

                    // Each weapon keeps its own next fire time; FireRate 4 allows a shot at most
                    // every 0.25 s.
                    weaponSlot.Weapon.NextFireTime = Time.time + 1f / weaponSlot.Weapon.FireRate;

                    var firingPoint = GetFiringPoint(weaponSlot);
                    var rotation = Quaternion.identity * Quaternion.AngleAxis(weaponSlot.Slot.Rotation, Vector3.forward);
                    var projectileInformation = GenerateProjectileInformation();
                    FireWeapon(weaponSlot.Weapon, firingPoint, rotation, gameObject.tag, projectileInformation);
                    OnFireWeapon(weaponSlot.Weapon);
                }
            }
            else
            {
                // Only this component is destroyed, not its game object.
                Destroy(this);
            }

            _time += Time.deltaTime;
        }

        protected abstract Vector3 GetFiringPoint(WeaponSlot weaponSlot);

        protected virtual void OnFireWeapon(Weapon weapon)
        {}

        private ProjectileInformation GenerateProjectileInformation()
        {
            // Without a creator, no projectile information is attached to the shot.
            if (_creator == null)
                return null;

            var projectileInformation = new ProjectileInformation();
            projectileInformation.CreatedByFeature = true;
            projectileInformation.Creator = _creator;

            return projectileInformation;
        }
    }
}
