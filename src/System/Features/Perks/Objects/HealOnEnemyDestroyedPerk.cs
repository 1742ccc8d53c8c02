/*
 * Heals the player when it destroys an enemy, scaled by that enemy's kill points from
 * EnemyPointsController. The heal is kill points × active copies × 0.075, and it is applied only
 * while health is below a known maximum. A ring of healing icons, sized by the kill points, is
 * then spawned around the player. Up to two copies may be active.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class HealOnEnemyDestroyedPerk : OnPlayerDestroyedSpacecraftOneTimePerk<SpacecraftFeatureConfig>
    {
        [Inject]
        public EnemyPointsController EnemyPointsController { get; set; }

        public HealOnEnemyDestroyedPerk()
            : base(new PerkAvailabilityConfiguration { Level = 20 })
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 2;
        }

        public override void OnEnemyDestroyedByPlayer(SpacecraftView spacecraftView)
        {
            if (ActiveCount <= 0)
            {
                return;
            }

            // A null MaxHealth skips both the heal and the icons.
            float? max = Config.Spacecraft.MaxHealth;
            if (max.HasValue && Config.Spacecraft.Health < max)
            {
                float killPoints = EnemyPointsController.GetSpacecraftKillPoints(spacecraftView.Spacecraft);
                // Example: 40 kill points with two copies gives 40 × 2 × 0.075 = 6 health.
                Config.Spacecraft.Health += killPoints*ActiveCount*0.075f;
                SpawnIcon<HealingIconView>(spacecraftView, killPoints);
            }
        }

        private void SpawnIcon<T>(SpacecraftView spacecraftView, float killPoints) where T : IOToolkit.Views.ViewBase
        {
            // Five icons per kill point, rounded up: 2.3 points gives 5 × 3 = 15 icons. Zero or
            // negative points give a count of zero or less, so the loop never runs.
            var count = 5*Mathf.CeilToInt(killPoints);
            for (int i = 0; i < count; ++i)
            {
                // Float division keeps spacing even for any count, e.g. 15 icons sit 24 degrees
                // apart on a one-unit circle.
                var rotation = Quaternion.AngleAxis(i*(360f/count), Vector3.forward);
                var position = rotation*new Vector3(1f, 0, 0);
                var gameObjectController = GameObjectController.Instance;
                // Icons appear around the player's object, not the destroyed ship, and fade toward
                // the player's transform.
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
