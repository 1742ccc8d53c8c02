/*
 * Records each event twice, once in a detail table keyed by the object string and once in a type
 * table keyed by its type string.
 */
using Newtonsoft.Json;

namespace Assets.Scripts.System.Slam
{
    public class ObjectTypeAndDetailEventCounter
    {
        private ObjectAppearanceActionEventCounter _detailCounter;
        private ObjectAppearanceActionEventCounter _typeCounter;

        public ObjectAppearanceActionEventCounter DetailCounter
        {
            get { return _detailCounter ?? (_detailCounter = new ObjectAppearanceActionEventCounter()); }
            set { _detailCounter = value; }
        }

        public ObjectAppearanceActionEventCounter TypeCounter
        {
            get { return _typeCounter ?? (_typeCounter = new ObjectAppearanceActionEventCounter()); }
            set { _typeCounter = value; }
        }

        /// <summary>
        /// For example, an appearance of m1 with type t1 adds one to Appearances[m1] in
        /// DetailCounter and one to Appearances[t1] in TypeCounter.
        /// </summary>
        public void DeclareAppearance(string obj, string type)
        {
            DetailCounter.DeclareExplicitAppearance(obj);
            TypeCounter.DeclareExplicitAppearance(type);
        }

        public void DeclareAction(string obj, string type)
        {
            DetailCounter.DeclareExplicitAction(obj);
            TypeCounter.DeclareExplicitAction(type);
        }
    }
}
