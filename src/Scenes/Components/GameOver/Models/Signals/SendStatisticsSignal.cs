/*
 * Signal that carries a GameOverStatistics payload to its listeners.
 */
using Assets.Scripts.Scenes.Components.Statistics.Models;
using strange.extensions.signal.impl;

namespace Assets.Scripts.Scenes.Components.GameOver.Models.Signals
{
	public class SendStatisticsSignal : Signal<GameOverStatistics>
	{
		public SendStatisticsSignal()
		{
		}
	}

}
