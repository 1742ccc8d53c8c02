/*
 * Instantiates an explosion prefab picked by the config's ExplosionType, e.g. a type named Small
 * loads Explosions/Small, and attaches it to the given parent.
 */
using Assets.Scripts.Scenes.Components.Fx;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    class ProjectileExplosionCreator : GameObjectCreatorBase<ProjectileExplosionControllerView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            var config = param.Param as ProjectileExplosionConfigOptions;
            var o = Create("Explosions/" + config.ExplosionType, param);
            o.AddParent(param.Parent);
            return o;
        }
    }
}
