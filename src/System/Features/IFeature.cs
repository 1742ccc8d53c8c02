/*
 * Base contract for game features: each has an Id, tracks ActiveCount against MaxActiveCount, is
 * configured from a FeatureConfig, exposes a ConfigType and a Rarity, and is switched with
 * Activate and Deactivate.
 */
using System;
using System.ComponentModel;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features
{
    public interface IFeature : INotifyPropertyChanged
    {
        int ActiveCount { get; set; }
        int MaxActiveCount { get; set; }

        string Id { get; set; }
        bool IsActive { get; }

        void Configure(FeatureConfig o);
        Type ConfigType { get; }
        void Activate();
        void Deactivate();
        FeatureRarity Rarity { get; }
    }
}
