/*
 * A string-keyed Dictionary used to hold loaded resources.
 */
using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Resources.Data
{
    public class ResourceCollection<T> : Dictionary<string, T>
    {
        public ResourceCollection() : base()
        {
        }
    }
}
