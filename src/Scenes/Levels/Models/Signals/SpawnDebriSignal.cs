/*
 * A strange Signal carrying one string, with no members of its own.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class SpawnDebriSignal : Signal<string>
    {
    }
}
