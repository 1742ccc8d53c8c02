/*
 * A spacecraft that leaves a grenade when its explosion ends. ExplosionEnded creates the weapon
 * named by GrenadeName and sets its projectile lifetime to zero. It spawns the weapon at this
 * ship's position under the ship's parent with DamageAll, marked as created by a feature, and then
 * hides the sprite.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class SpawnGrenadeOnExplosionSpacecraftView : SpacecraftView
    {
        public string GrenadeName;

        [Inject]
        public WeaponController WeaponController { get; set; }
        [Inject]
        public SpawnController SpawnController { get; set; }

        public SpawnGrenadeOnExplosionSpacecraftView()
        {
        }

        public void ExplosionEnded()    
        {
            var _grenadeWeapon = WeaponController.GetNewWeapon(GrenadeName); 
            _grenadeWeapon.Projectile.Lifetime = 0;
            SpawnController.SpawnWeapon(_grenadeWeapon, transform.position, transform.rotation, transform.parent.gameObject, "DamageAll", new ProjectileInformation() { CreatedByFeature = true, Creator = gameObject.name}, false);
            GetComponent<SpriteRenderer>().enabled = false;            
        }
    }
}
