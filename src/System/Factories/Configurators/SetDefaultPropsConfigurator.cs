/*
 * Shared configurator step that applies tag, layer, name and optional parent from the creator
 * params, then hands off to the subclass's Configure.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public abstract class SetDefaultPropsConfigurator<T> : GameObjectConfiguratorBase<T> where T: GameObjectConfigurationOptions {
        protected override void Configurate(GameObject o, GameObjectCreatorParams param, T config) {
            o.tag = param.Tag;
            o.layer = LayerMask.NameToLayer(param.Layer);
            o.name = param.Name;

            // Without a Parent the object keeps its current place in the hierarchy.
            if (param.Parent != null) {
                o.transform.parent = param.Parent.transform;
            }
            // Runs last, so subclass setup sees the defaults already applied.
            Configure(o, param, config);
        }

        protected abstract void Configure(GameObject o, GameObjectCreatorParams param, T config);
    }
}
