/*
 * Collection of IPerk built from injected resolver parameters: Params is injected under the name
 * Perks, and after injection the PostConstruct method fills the list from it.
 */
using Assets.Scripts.System.Features.Perks.Objects;

namespace Assets.Scripts.System.Features.Perks
{
    public class PerkCollection : InjectionResolverCollection<IPerk>
    {
        public const string PerksInjectionResolverName = "Perks";

        #region properties

        [Inject(PerksInjectionResolverName)]
        //propertyInject because constructor is called in InjectionContext.Init()
        public InjectionResolverParams Params { get; set; }

        #endregion

        #region methods
        [PostConstruct]
        public void InitList()
        {
            FillList(Params);
        }
        
        #endregion
    }
}
