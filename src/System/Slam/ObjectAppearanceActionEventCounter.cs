/*
 * Counts how often objects appear and how often they are acted on, in two EventCounter tables. The
 * object overloads key by the runtime type's short name, so every instance of one class shares a
 * key, while the Explicit overloads take key strings directly.
 */
using Assets.Scripts.System.Slam.Model;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Slam
{
    public class ObjectAppearanceActionEventCounter
    {
        private EventCounter _appearances;
        private EventCounter _usages;

        /// <summary>
        /// The getters also create a counter whenever a setter or deserialization leaves one null.
        /// </summary>
        public ObjectAppearanceActionEventCounter()
        {
            Appearances = new EventCounter();
            Action = new EventCounter();
        }

        public EventCounter Appearances
        {
            get { return _appearances ?? (_appearances = new EventCounter()); }
            set { _appearances = value; }
        }

        /// <summary>
        /// Serialized under the name Usages, matching the backing field.
        /// </summary>
        [JsonProperty(PropertyName = "Usages")]
        public EventCounter Action
        {
            get { return _usages ?? (_usages = new EventCounter()); }
            set { _usages = value; }
        }

        public void DeclareAppearance(params object[] features)
        {
            foreach (var f in features)
            {
                Appearances.Increment(f.GetType().Name);
            }
        }

        public void DeclareExplicitAppearance(params string[] features)
        {
            foreach (var f in features)
            {
                Appearances.Increment(f);
            }
        }

        public void DeclareAction(object feature)
        {
            Action.Increment(feature.GetType().Name);
        }

        public void DeclareExplicitAction(string action)
        {
            Action.Increment(action);
        }

        public bool HasBeenSeen(object feature)
        {
            return Appearances.ContainsKey(feature.GetType().Name);
        }

        /// <summary>
        /// Returns zero for a type never acted on rather than reading a missing key.
        /// </summary>
        public int GetActions(object feature)
        {
            var type = feature.GetType().Name;
            return Action.ContainsKey(type) ? Action[type] : 0;
        }
    }
}
