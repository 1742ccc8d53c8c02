/*
 * Creates cannon projectiles from a prefab named after the weapon's projectile, with pooling
 * turned on.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    class CannonViewCreator : GameObjectCreatorBase<CannonView> {
        /// <summary>
        /// With pooling on, Pool deactivates objects and keeps them for reuse instead of destroying
        /// them.
        /// </summary>
        public CannonViewCreator() {
            PoolObjects = true;
        }

        public override GameObject Create(GameObjectCreatorParams param) {
            var config = param.Param as CannonViewConfigOptions;
            var projectile = config.Weapon.Projectile;
            return Create("Projectiles/Cannons/" + projectile.Name, param);
        }
    }
}
