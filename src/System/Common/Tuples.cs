/*
 * Holds small generic records of two, three or four values. The values are set once in the
 * constructor and are only readable afterwards because the setters are private, and every record
 * is marked Serializable.
 */
using System;

namespace Assets.Scripts.System.Common
{
   

    /// <summary>
    /// A pair whose two items are fixed at construction.
    /// </summary>
    [Serializable]
    public class IoTuple<T, Q>
    {
        public IoTuple(T item1, Q item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T Item1 { get; private set; }

        public Q Item2 { get; private set; }
    }

    /// <summary>
    /// The same pattern with three values; the four-value form below adds Item4.
    /// </summary>
    [Serializable]
    public class Tuple<T, Q, R>
    {
        public Tuple(T item1, Q item2, R item3)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }

        public T Item1 { get; private set; }

        public Q Item2 { get; private set; }

        public R Item3 { get; private set; }
    }

    [Serializable]
    public class Tuple<T, Q, R, W>
    {
        public Tuple(T item1, Q item2, R item3, W item4)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
        }

        public T Item1 { get; private set; }

        public Q Item2 { get; private set; }

        public R Item3 { get; private set; }

        public W Item4 { get; private set; }
    }
}
