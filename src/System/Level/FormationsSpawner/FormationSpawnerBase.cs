/*
 * Common base for formation spawners that gives subclasses the SpawnController and
 * GameObjectController, looked up from the current injection container.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using strange.framework.api;
using strange.framework.impl;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public abstract class FormationSpawnerBase : IFormationSpawner
    {
        public abstract ICollection<Spacecraft> GetSpacecrafts();
        public abstract void Spawn();

        /// <summary>
        /// Resolved on every access rather than cached, so it follows whichever container is
        /// current at that moment.
        /// </summary>
        protected SpawnController SpawnController { get { return ((IInstanceProvider)InjectionProxyContainer.CurrentContainer).GetInstance<SpawnController>(); } }
        protected GameObjectController GameObjectController { get { return ((IInstanceProvider)InjectionProxyContainer.CurrentContainer).GetInstance<GameObjectController>(); } }
    }
}
