/*
 * Contract for level views that can be ejected through a single parameterless Eject call.
 */
using strange.extensions.mediation.impl;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public interface IEjectableView
    {
        void Eject();
    }
}
