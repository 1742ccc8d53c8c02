/*
 * Fills this creator collection from injected parameters. Params is injected under
 * GOCreatorInjection, and the PostConstruct hook then passes it to FillList.
 */
namespace Assets.Scripts.System.Factories
{
    public class GameObjectCreatorCollection : InjectionResolverCollection<IGameObjectCreator>
    {
        public const string InjectionName = "GOCreatorInjection";

        [Inject(InjectionName)]
        public InjectionResolverParams Params { get; set; }

        [PostConstruct]
        public void ApplyParams()
        {
            FillList(Params);
        }
    }
}
