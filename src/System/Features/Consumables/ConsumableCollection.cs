/*
 * Gathers the IConsumable instances resolved under the "Consumables" name. The injector sets
 * Params, then the PostConstruct hook InitList passes them to FillList, so the list is filled only
 * after injection has finished.
 */
using strange.extensions.command.impl;
using strange.extensions.injector;

namespace Assets.Scripts.System.Features.Consumables
{
    internal class ConsumableCollection : InjectionResolverCollection<IConsumable>
    {
        public const string ConsumablesInjectionResolverName = "Consumables";

        [Inject(ConsumablesInjectionResolverName)]
        public InjectionResolverParams Params { get; set; }

        [PostConstruct]
        public void InitList()
        {
            FillList(Params);
        }
    }
}
