/*
 * String-keyed dictionary of event counts that raises PropertyChanged with an empty property name
 * whenever Increment changes a count. Total sums all counts on every read, and Get returns 0 for
 * unseen keys.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Assets.Scripts.System.Analytics;
using JetBrains.Annotations;
namespace Assets.Scripts.System.Slam.Model
{
    public class EventCounter : Dictionary<string, int>, INotifyPropertyChanged
    {
        public int Total { get { return this.Sum(kv => kv.Value); } }

        public void Increment(string name)
        {
            // The first Increment for a name adds it at 0 and then bumps it, so it reads 1; writes
            // through the indexer or Add raise no notification.
            if (!ContainsKey(name))
            {
                Add(name, 0);
            }
            this[name]++;
            OnPropertyChanged();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged()
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        public int Get(string id)
        {
            if (ContainsKey(id))
            {
                return this[id];
            }
            return 0;
        }

        public override string ToString()
        {
            var s = new StringBuilder();
            foreach (var keyValuePair in this)
            {
                s.AppendLine(keyValuePair.Key + " " + keyValuePair.Value);
            }
            return s.ToString();
        }
    }
}
