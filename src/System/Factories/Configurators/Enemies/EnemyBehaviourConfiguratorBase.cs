/*
 * Base for the enemy behaviour configurators. Subclasses supply Configure, CanConfigure rejects a
 * null behaviour by default, and HasConflicts reports none.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public abstract class EnemyBehaviourConfiguratorBase<T> : IEnemyBehaviourConfigurator<T> where T : class
    {
        public abstract void Configure(T behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config);
        virtual public bool CanConfigure(T behaviour)
        {
            // With T constrained to a class, default(T) is null and the comparison is by
            // reference.
            if (behaviour == default(T)) return false;

            return true;
        }

        public virtual bool HasConflicts(T behaviour)
        {
            return false;
        }
    }
}
