/*
 * Per-behaviour enemy setup: CanConfigure tests whether a behaviour fits this configurator,
 * Configure applies it to a GameObject using creator params and view options, and HasConflicts
 * reports clashes.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public interface IEnemyBehaviourConfigurator<T> where T : class
    {
        bool CanConfigure(T behaviour);
        void Configure(T behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config);
        bool HasConflicts(T behaviour);
    }
}
