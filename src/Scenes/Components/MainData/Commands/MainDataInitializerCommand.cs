/*
 * A command that runs the injected GameInitializer each time it is executed, loading the
 * controller data.
 */
using Assets.Scripts.Scenes.Components.MainData.Commands;
using strange.extensions.command.impl;

namespace Assets.Scripts.Scenes.Components.MainData.Commands
{
    public class MainDataInitializerCommand : Command
    {
        [Inject]
        public GameInitializer GameInitializer { get; set; }

        public override void Execute()
        {
            GameInitializer.Init();
        }
    }
}
