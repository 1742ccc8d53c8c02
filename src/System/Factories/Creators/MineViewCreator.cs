using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators{
    /// <summary>
    /// Creates mine projectiles from a prefab under Projectiles/Mines named after the weapon's
    /// projectile, through the shared creator base.
    /// </summary>
    class MineViewCreator : GameObjectCreatorBase<MineView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            var config = param.Param as MineViewConfigOptions;
            var projectile = config.Weapon.Projectile;

            return Create("Projectiles/Mines/" + projectile.Name, param);
        }
    }
}
