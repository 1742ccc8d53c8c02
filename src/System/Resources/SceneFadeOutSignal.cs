/*
 * Payload-free strange Signal; listeners receive only the event itself.
 */
using strange.extensions.signal.impl;

namespace Assets.Scripts.System.Resources
{
    public class SceneFadeOutSignal : Signal
    {
    }
}
