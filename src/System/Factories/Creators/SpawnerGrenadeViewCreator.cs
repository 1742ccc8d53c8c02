/*
 * Creates the grenade view for a spawner grenade weapon. The resource path is
 * "Projectiles/Grenades/" plus the name of the weapon's projectile, taken from the
 * SpawnerGrenadeViewConfigOptions in param.Param, and it is passed to the base Create along with
 * param.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators
{
    class SpawnerGrenadeViewCreator : GameObjectCreatorBase<SpawnerGrenadeView>
    {
        public override GameObject Create(GameObjectCreatorParams param)
        {
            Projectile projectile =
                (param.Param as SpawnerGrenadeViewConfigOptions).Weapon.Projectile;
            return Create("Projectiles/Grenades/" + projectile.Name, param);
        }
    }
}
