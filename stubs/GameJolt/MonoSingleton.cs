// Stands in for the GameJolt API for Unity's MonoSingleton<T> (GameJolt.API.Core): here a plain
// lazy holder whose Instance is never null.
using System;

namespace GameJolt.API.Core
{
    public class MonoSingleton<T> where T : class
    {
        private static readonly Lazy<T> Lazy = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T Instance
        {
            get { return Lazy.Value; }
        }
    }
}
