/*
 * A parameterless StrangeIoC signal type with no members of its own.
 */
using strange.extensions.signal.impl;

namespace Assets.Scripts.System.Common
{
    public class InitializerSignal : Signal
    {
    }
}
