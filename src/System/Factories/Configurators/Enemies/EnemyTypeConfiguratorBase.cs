/*
 * Base for per-model enemy configurators. Each subclass passes the EnemyModel it handles, and
 * EnemySpacecraftViewConfigurator matches that value against the spacecraft's model to pick one
 * configurator.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public abstract class EnemyTypeConfiguratorBase : IEnemyTypeConfigurator
    {
        protected EnemyTypeConfiguratorBase(EnemyModel enemyModel)
        {
            EnemyModel = enemyModel;
        }

        /// <summary>
        /// Public setter, so the model can be changed after construction.
        /// </summary>
        public EnemyModel EnemyModel { get; set; }

        public abstract void Configure(GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config);
    }
}
