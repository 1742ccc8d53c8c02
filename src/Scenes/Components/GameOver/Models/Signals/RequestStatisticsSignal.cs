/*
 * Parameterless signal that asks for game-over statistics.
 */
using strange.extensions.signal.impl;

namespace Assets.Scripts.Scenes.Components.GameOver.Models.Signals
{
	public class RequestStatisticsSignal : Signal
	{
	    public RequestStatisticsSignal()
	    {
	    }
	}

}
