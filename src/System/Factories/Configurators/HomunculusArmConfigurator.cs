/*
 * Copies the arm's wiggle time, attack flag and lifetime from the options onto the arm view. Arms
 * not tagged as the player's are also pointed at the player's spacecraft view.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class HomunculusArmConfigurator : SetDefaultPropsConfigurator<HomunculusArmConfigOptions>
    {
        private const float AttractForce = 300f;
        private const float AttractRadius = 0.2f;

        [Inject]
        public SpawnController SpawnController { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, HomunculusArmConfigOptions config)
        {
            var homunculusArmView = o.GetComponent<HomunculusArmView>();
            homunculusArmView.WigglingEffectTime = config.WigglingEffectTime;
            homunculusArmView.IsAttackArm = config.IsAttacking;
            homunculusArmView.Lifetime = config.Lifetime;

            // Player-tagged arms stop here, so their TargetSpacecraft keeps whatever value it
            // already had.
            if (o.tag == "Player")
            {
                return;
            }

            homunculusArmView.TargetSpacecraft = config.PlayerView;
        }
    }
}
