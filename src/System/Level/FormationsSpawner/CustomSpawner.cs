/*
 * Base for spawners that handle a single spacecraft of type T: it stores it and reports it alone,
 * leaving Spawn to subclasses that choose the SpawnController call.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public abstract class CustomSpawner<T> : FormationSpawnerBase where T : Spacecraft
    {
        /// <summary>
        /// Typed as T so subclasses can pass it to typed spawn methods without casting.
        /// </summary>
        protected readonly T Spacecraft;

        protected CustomSpawner(T spacecraft)
        {
            Spacecraft = spacecraft;
        }

        public override ICollection<Spacecraft> GetSpacecrafts()
        {
            return new[] { Spacecraft };
        }
    }
}
