/*
 * Sets up a mine in three steps: the shared projectile setup, the mine's projectile data, and a
 * child radar object created through GameObjectController. The radar sweeps a full 360 degrees and
 * its range depends on the mine subtype. The created radar is stored on the MineView.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class MineViewConfigurator : ProjectileConfiguratorBase<MineViewConfigOptions>
    {
        [Inject]
        public GameObjectController GameObjectController { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, MineViewConfigOptions config)
        {
            base.Configure(o, param, config);
            o.GetComponent<MineView>().SetParameters(config.Weapon.Projectile);

            var range = CalculateDetectionRange(config.Weapon);
            
            // The radar takes the mine's position, rotation and tag. Its layer name is the tag
            // followed by Projectiles, so a tag of Player gives the layer PlayerProjectiles.
            var radar = GameObjectController.Instantiate<RadarView>(new GameObjectCreatorParams
            {
                Param = new RadarViewConfigOptions
                {
                    Radar = new Radar
                    {
                        Angle = 360,
                        Range = range
                    }
                },
                Name = "Radar",
                Parent = o,
                Position = o.transform.position,
                Rotation = o.transform.rotation,
                Tag = o.transform.tag,
                Layer = o.transform.tag + "Projectiles"
            });
            o.GetComponent<MineView>().Radar = radar;
        }

        /// <summary>
        /// Contact mines use a fixed range of 0.3, and proximity mines use half the explosion
        /// radius, so a radius of 2 gives a range of 1. Any other subtype logs a warning and falls
        /// back to 0.3.
        /// </summary>
        private float CalculateDetectionRange(Weapon weapon)
        {
            switch (weapon.SubType)
            {
                case WeaponSubType.Contact:
                    return 0.3f;
                case WeaponSubType.Proximity:
                    return weapon.Projectile.ExplosionRadius / 2;
            }

            Debug.LogWarning("Undefined mine subtype. Defaulting to contact.");
            
            return 0.3f;
        }
    }
}
