/*
 * Abstract factory base that adds only a settable ship count and a maximum Y for subclasses, with
 * no formation logic of its own.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class SpacecraftsOnRightSideBase : FormationFactoryBase<FormationConfiguration>
    {
        protected SpacecraftsOnRightSideBase(int minLevel) : base(minLevel)
        {
        }

        public int NumberOfSpacecrafts { get; set; }

        public float MaxY { get; set; }
    }

}
