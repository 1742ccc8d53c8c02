/*
 * Base for SpaceWinner boss creators: CreateWinnerPart instantiates one part prefab, sets it up,
 * runs the part configurator and attaches the part under the winner view. Each call rewrites
 * Spacecraft and NewPart on the shared config object before configuring.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Factories.Configurators;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public abstract class SpaceWinnerCreatorBase<T> : GameObjectCreatorBase<T> {

        [Inject]
        public SpaceWinnerPartViewConfigurator SpaceWinnerPartViewConfigurator { get; set; }

        protected SpaceWinnerPartView CreateWinnerPart(GameObjectCreatorParams param, SpaceWinnerPart part) {
            var config = param.Param as SpaceWinnerViewConfigOptions;
            var o = Create("Spacecrafts/Bosses/SpaceWinner/SpaceWinner" + part.PartType, param);
            o.tag = param.Tag;
            o.transform.position = param.Position;
            o.transform.rotation = param.Rotation;

            var winnerPart = o.GetComponent<SpaceWinnerPartView>();
            winnerPart.Spacecraft = part;

            // Only the head follows a target, and without a PlayerView the target is left
            // unchanged.
            if (part.PartType == SpaceWinnerPartType.Head) {
                var moveBehaviour = o.GetComponent<FollowTarget2NavigationModule>();
                moveBehaviour.Spacecraft = part;
                if (config.PlayerView) {
                    moveBehaviour.Target = config.PlayerView.transform;
                }
            }

            // Has to come before Configure, because the configurator gets this same param carrying
            // this config and uses NewPart to set up Body parts.
            config.Spacecraft = config.NewPart = part;
            SpaceWinnerPartViewConfigurator.Configure(winnerPart.gameObject, param);

            o.AddParent(config.WinnerView.gameObject);
            // Renaming last replaces any name set by Create or the configurator with the part
            // type, e.g. Head.
            o.name = part.PartType.ToString();
            return winnerPart;
        }
    }
}
