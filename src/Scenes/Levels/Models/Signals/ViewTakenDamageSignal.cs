/*
 * A strange Signal carrying a spacecraft view and an int, with no members of its own.
 */
using Assets.Scripts.Scenes.Levels.Views;
using strange.extensions.signal.impl;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class ViewTakenDamageSignal : Signal<SpacecraftView, int>
    {
    }
}
