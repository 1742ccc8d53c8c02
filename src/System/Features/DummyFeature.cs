/*
 * Provides a snapshot feature that carries only the ActiveCount and Id of another feature, plus
 * two extension helpers. Every other operation on the snapshot throws NotSupportedException, so it
 * suits only code that reads those two values.
 */
using System;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features
{
    public class DummyFeature : FeatureBase
    {
        public DummyFeature(IFeature f)
        {
            ActiveCount = f.ActiveCount;
            Id = f.Id;
        }

        #region PerkBase members

        public override void Configure(FeatureConfig o)
        {
            throw new NotSupportedException();
        }

        public override Type ConfigType
        {
            get { throw new NotSupportedException(); }
        }

        public override void Activate()
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    public static class FeatureHelpers
    {
        public static IFeature AsDummy(this IFeature f)
        {
            return new DummyFeature(f);
        }

        public static bool CanBePicked(this IFeature f)
        {
            // A MaxActiveCount of zero or less means no limit. Otherwise picking is allowed while
            // ActiveCount is below it, e.g. max 2 with 1 active gives true and with 2 active gives
            // false.
            return f.MaxActiveCount <= 0 || f.MaxActiveCount > f.ActiveCount;
        }
    }
}
