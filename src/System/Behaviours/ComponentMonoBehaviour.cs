/*
 * Fetches a T component from this object in Start, so Component stays unset until subclasses call
 * base.Start.
 */
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.System.Behaviours
{
    public class ComponentMonoBehaviour<T> : ViewBase
    {
        protected T Component;

        protected override void Start()
        {
            base.Start();
            Component = GetComponent<T>();
        }
    }
}
