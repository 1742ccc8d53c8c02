/*
 * A strange command whose Execute passes the injected LevelConfiguration to
 * LevelStateController.Start.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.Scenes.Levels.Commands
{
    public class LevelsInitializerCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public LevelStateController StateController { get; set; }
        [Inject]
        public LevelConfiguration Configuration { get; set; }

        public override void Execute()
        {
            StateController.Start(Configuration);
        }
    }
}
