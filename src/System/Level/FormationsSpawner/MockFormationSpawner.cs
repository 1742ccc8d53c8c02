/*
 * Reports one placeholder spacecraft but spawns nothing, letting composites expose a spacecraft in
 * place of waves they create later.
 */
using Assets.Scripts.System.Models.Spacecraft;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class MockFormationSpawner : IFormationSpawner
    {
        private readonly List<Spacecraft> _mockSpacecrafts;
        public MockFormationSpawner(Spacecraft spacecraft)
        {
            _mockSpacecrafts = new List<Spacecraft>()
            {
                spacecraft
            };
        }

        /// <summary>
        /// With no argument the placeholder is named Mock and given int.MaxValue health.
        /// </summary>
        public MockFormationSpawner() : this(new Spacecraft { Name = "Mock", Health = int.MaxValue })
        {

        }

        public ICollection<Spacecraft> GetSpacecrafts()
        {
            return _mockSpacecrafts;
        }

        /// <summary>
        /// Deliberately empty: the placeholder is never put into the scene.
        /// </summary>
        public void Spawn()
        {
        }
    }
}
