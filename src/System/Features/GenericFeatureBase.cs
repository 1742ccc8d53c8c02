/*
 * Narrows a feature to one config type T: ConfigType reports typeof(T), and Configure stores the
 * given config as T.
 */
using System;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features
{
    public abstract class GenericFeatureBase<T> : FeatureBase where T : FeatureConfig
    {
        protected GenericFeatureBase()
        {
        }

        protected T Config { get; set; }

        #region PerkBase members

        public override void Configure(FeatureConfig o)
        {
            // The as cast gives null when o is not a T, so Config becomes null instead of
            // throwing.
            Config = o as T;
        }

        public override Type ConfigType
        {
            get { return typeof (T); }
        }

        #endregion
    }
}
