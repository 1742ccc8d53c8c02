/*
 * Tracks the minimum, maximum and smallest nonzero value of named float properties, grouped per
 * key, and merges every added group into one overall entry per property name. Each added value's
 * Max, RelativeMin and Min are fed through Update into the overall entry, so the overall range
 * spans all groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Common;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class PropertyMetadataValue
    {
        public PropertyMetadataValue()
        {
            // Seeding Max and RelativeMin at the int extremes lets the first Update replace them.
            Max = int.MinValue;
            RelativeMin = int.MaxValue;
        }
        public Func<object, float> Extractor { get; set; }
        public string Name { get; set; }
        public float Min { get; set; }
        public float Max { get; set; }
        public float RelativeMin { get; set; }

        public float Difference
        {
            get { return Max - Min; }
        }

        public void Update(float value)
        {
            Min = Mathf.Min(value, Min);

            // Zeros are skipped for RelativeMin: updates of 0, 3 and 5 leave RelativeMin at 3
            // while Max becomes 5.
            if (value != 0)
            {
                RelativeMin = Mathf.Min(value, RelativeMin);
            }

            Max = Mathf.Max(value, Max);
        }
    }

    public class PropertyMetadata : ListDictionary<string, PropertyMetadataValue>
    {
        private readonly Dictionary<string, PropertyMetadataValue> _globalPropsList =
            new Dictionary<string, PropertyMetadataValue>();

        public IEnumerable<PropertyMetadataValue> Properties
        {
            get
            {
                return _globalPropsList.Values;
            }
        }

        public void Add(string key, params PropertyMetadataValue[] value)
        {
            // AsEnumerable gives the argument the IEnumerable type, so the call resolves to the
            // other overload instead of this params one.
            Add(key, value.AsEnumerable());
        }

        public void Add(string key, IEnumerable<PropertyMetadataValue> value)
        {
            base.Add(key, value);

            foreach (var prop in value)
            {
                var name = prop.Name;
                if (!_globalPropsList.ContainsKey(name))
                {
                    // The overall entry takes its Extractor from the first value seen with that
                    // name.
                    _globalPropsList.Add(name, new PropertyMetadataValue()
                                               {
                                                   Name = name,
                                                   Extractor = prop.Extractor
                                               });
                }

                _globalPropsList[name].Update(prop.Max);
                _globalPropsList[name].Update(prop.RelativeMin);
                _globalPropsList[name].Update(prop.Min);
            }
        }

        public PropertyMetadataValue GetPropertyMetadata(string key, string propName)
        {
            // First throws when no value in the group has the name.
            return base[key].First(k => k.Name == propName);
        }

        public PropertyMetadataValue GetOverallMetadata(string propName)
        {
            return _globalPropsList[propName];
        }
    }
}
