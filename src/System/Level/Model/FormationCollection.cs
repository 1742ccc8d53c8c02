
/*
 * A resolver collection of IFormationFactory whose Params is injected under the
 * "FormationFactories" name; InitList passes those Params to FillList.
 */
namespace Assets.Scripts.System.Level.Model
{
    class FormationCollection : InjectionResolverCollection<IFormationFactory>
    {
        public const string InjectionName = "FormationFactories";

        [Inject(InjectionName)]
        public InjectionResolverParams Params { get; set; }

        [PostConstruct]
        public void InitList()
        {
            FillList(Params);
        }
    }
}
