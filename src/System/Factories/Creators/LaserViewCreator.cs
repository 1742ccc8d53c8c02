using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates laser projectiles from a prefab under Projectiles/Lasers named after the weapon's
    /// projectile, and a missing config throws before spawning starts.
    /// </summary>
    class LaserViewCreator : GameObjectCreatorBase<LaserProjectileView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            var config = param.Param as LaserViewConfigOptions;
            var projectile = config.Weapon.Projectile;

            return Create("Projectiles/Lasers/" + projectile.Name, param);
        }
    }
}
