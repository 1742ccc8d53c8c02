using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.ComponentModel
{
    public static class ObservableListExtensions
    {
        public static ObservableList<T> ToObservableList<T>(this IEnumerable<T> source)
        {
            return new ObservableList<T>(source);
        }

        /// <summary>
        /// An observable list takes the items as one batch, so it notifies once; any other
        /// collection gets them one by one.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            var observable = collection as ObservableList<T>;
            if (observable != null)
            {
                observable.AddRange(items);
                return;
            }
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
