/*
 * Shared base for rotation configurators, which asks the RotationBehaviour itself whether its
 * settings conflict.
 */
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public abstract class RotationBehaviourConfiguratorBase : EnemyBehaviourConfiguratorBase<RotationBehaviour>
    {
        public override bool HasConflicts(RotationBehaviour behaviour)
        {
            return behaviour.HasConflicts();
        }
    }
}
