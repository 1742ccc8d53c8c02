/*
 * Creates grenade projectiles from a prefab named after the weapon's projectile, e.g. a projectile
 * named Frag loads Projectiles/Grenades/Frag.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    class GrenadeViewCreator : GameObjectCreatorBase<GrenadeView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            var config = param.Param as GrenadeViewConfigOptions;
            var projectile = config.Weapon.Projectile;

            return Create("Projectiles/Grenades/"  + projectile.Name, param); ;
        }
    }
}
