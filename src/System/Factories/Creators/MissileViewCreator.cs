/*
 * Creates missile projectiles from a prefab named after the weapon's projectile, and removes any
 * attached radar before a missile is pooled.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    class MissileViewCreator : GameObjectCreatorBase<MissileView> {
        protected override void ObjectBeingPooled(GameObject obj) {
            // Passing true also finds a radar on inactive children, and this hook only runs when
            // PoolObjects is true.
            var radar = obj.GetComponentInChildren<RadarView>(true);
            if (radar) {
                Object.Destroy(radar.gameObject);
            }
            base.ObjectBeingPooled(obj);
        }

        public override GameObject Create(GameObjectCreatorParams param) {
            var config = param.Param as MissileViewConfigOptions;
            var projectile = config.Weapon.Projectile;

            return Create("Projectiles/Missiles/" + projectile.Name, param);
        }
    }
}
