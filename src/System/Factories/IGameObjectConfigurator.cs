/*
 * Applies setup to a GameObject from creator params; ConfigType reports the Type associated with
 * this configurator.
 */
using System;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Factories
{
    public interface IGameObjectConfigurator
    {
        void Configure(GameObject o, GameObjectCreatorParams param);
        Type ConfigType { get; }
    }
}
