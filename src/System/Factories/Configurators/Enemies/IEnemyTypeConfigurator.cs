/*
 * Configures a GameObject as an enemy from creator params and view options, tied to an EnemyModel
 * that callers can both read and set.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public interface IEnemyTypeConfigurator
    {
        EnemyModel EnemyModel { get; set; }
        void Configure(GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config);
    }
}
