/*
 * Collects level components from resolver parameters injected under the "LevelComponent" name and
 * fills the list once injection completes.
 */
using Assets.Scripts.System.Models.Levels;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Scripts.System.Components
{
    public class LevelComponentCollection : InjectionResolverCollection<ILevelComponent>
    {
        public const string LevelComponentInjectionResolverName = "LevelComponent";

        public LevelComponentCollection()
        {
        }


        [Inject(LevelComponentInjectionResolverName)]
        public InjectionResolverParams Params { get; set; }

        /// <summary>
        /// Runs after Params has been injected.
        /// </summary>
        [PostConstruct]
        public void InitList()
        {
            FillList(Params);
        }
    }

}
