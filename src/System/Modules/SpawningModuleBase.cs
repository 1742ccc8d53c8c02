/*
 * Base for view modules that spawn from a list of model templates, each used Multiplier times.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.System.Modules
{
    public abstract class SpawningModuleBase<T> : ViewBase
    {
        public List<T> ModelList = new List<T>();

        public int Multiplier = 1;

        public abstract void Spawn();
    }
}
