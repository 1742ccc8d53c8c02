/*
 * Sets up dependency bindings for the game-over UI. After the base bindings, the statistics reply
 * signal is bound as a singleton and the request signal is bound to RequestStatisticsCommand.
 */
using Assets.Scripts.Scenes.Components.GameOver.Commands;
using Assets.Scripts.Scenes.Components.GameOver.Models.Signals;
using Assets.Scripts.Scenes.Components.Ui;

namespace Assets.Scripts.Scenes.Components.GameOver
{
	public class GameOverContext : UiContextBase
	{
        public GameOverContext() : base(false) { }

		public override void MapBindings()
		{
			base.MapBindings();

			Classes();
			SingletonSignals();
			Commands();
			Mediators();
		}

		private void Classes()
		{
		}

		private void SingletonSignals()
		{
			// The singleton binding gives the command and the views one shared signal instance.
			InjectionBinder.Bind<SendStatisticsSignal>().ToSingleton();
		}

        private void Commands()
        {
            CommandBinder
                .Bind<RequestStatisticsSignal>()
                .To<RequestStatisticsCommand>();
        }

		private void Mediators()
		{
		}
	}
}
