/*
 * Heals the player whenever a consumable is used, as long as health is below a known maximum. Each
 * use adds 15 health per active copy. It also spawns a ring of healing icons around the ship that
 * fade toward it. Up to two copies may be active.
 */
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class HealOnConsumableUsePerk : OnConsumableActivationPerk<SpacecraftFeatureConfig>
    {
        public HealOnConsumableUsePerk() : base(new PerkAvailabilityConfiguration {Level = 10})
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 2;
        }

        public override void OnConsumableUse(IConsumable consumable)
        {
            // With no active copies the hook does nothing.
            if (ActiveCount <= 0)
            {
                return;
            }

            float? max = Config.Spacecraft.MaxHealth;
            // A null MaxHealth skips healing. Example: at 95 of 100 with two copies the code adds
            // 2 × 15 = 30.
            if (max.HasValue && Config.Spacecraft.Health < max)
            {
                Config.Spacecraft.Health += ActiveCount*15;
                SpawnIcon<HealingIconView>();
            }
        }

        private void SpawnIcon<T>() where T : IOToolkit.Views.ViewBase
        {
            // 30 icons go evenly around a 1.3-unit circle. 360/30 gives 12 degrees, so icon i sits
            // at i × 12 degrees.
            var count = 30;
            for (int i = 0; i < count; ++i)
            {
                var rotation = Quaternion.AngleAxis(i*(360/count), Vector3.forward);
                var position = rotation*new Vector3(1.3f, 0, 0);
                var gameObjectController = GameObjectController.Instance;
                // Each icon takes the ship's tag and layer and a random whole-degree spin from
                // -180 up to 179, and uses the ship's transform as its fade target.
                gameObjectController.Instantiate<T>(new GameObjectCreatorParams
                                                        {
                                                            Name = typeof (T).Name,
                                                            Position = Config.GameObject.transform.position + position,
                                                            Rotation = Quaternion.Euler(0, 0, Random.Range(-180, 180)),
                                                            Tag = Config.GameObject.transform.tag,
                                                            Layer =
                                                                LayerMask.LayerToName(
                                                                    Config.GameObject.transform.gameObject.layer),
                                                            Param =
                                                                new FxIconConfigOptions()
                                                                    {
                                                                        Behaviours =
                                                                            FxBehaviours.FadeToTarget,
                                                                        Target = Config.GameObject.transform
                                                                    }
                                                        });
            }
        }
    }
}
