/*
 * Builds resource keys from ids with fixed patterns and looks them up without throwing on a
 * missing key: feature and milestone ids become {id}_Name or {id}_Description, rarities become
 * Rarity_{enum name}, and every lookup goes through SafeGetString.
 */
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.System.Features;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Assets.Scripts.System.Resources
{
    public static class ResourceHelper
    {
		public const string FeatureDescFormat = "{0}_Description";
		public const string FeatureNameFormat = "{0}_Name";
		public const string RarityFormat = "Rarity_{0}";
		public const string NoResourceFound = "Oops we forgot to make this string";

        /// <summary>
        /// Features and milestones share the _Description pattern, so a feature and a milestone
        /// with the same Id read the same text; a null feature throws at feature.Id.
        /// </summary>
        public static string GetDescription(this IFeature feature)
        {
            return SafeGetString(string.Format(FeatureDescFormat, feature.Id));
        }
		
        public static string GetDescription(this IMilestone milestone)
        {
			return SafeGetString(string.Format(FeatureDescFormat, milestone.Id));
        }
		
        public static string GetDescription(this string id)
        {
            return SafeGetString(string.Format(FeatureDescFormat, id));
        }
		
        public static string GetName(this IMilestone milestone)
        {
            return SafeGetString(string.Format(FeatureNameFormat, milestone.Id));
        }

        /// <summary>
        /// Uses the enum member's name, so renaming a CartridgeRarity member changes the key it
        /// reads.
        /// </summary>
        public static string GetName(this CartridgeRarity rarity)
        {
            return SafeGetString(string.Format(RarityFormat, rarity.ToString()));
        }
		
        public static string GetName(this string milestoneId)
        {
            return SafeGetString(string.Format(FeatureNameFormat, milestoneId));
        }
		
		public static string GetName(this IFeature feature)
        {
            return SafeGetString(string.Format(FeatureNameFormat, feature.Id));
        }

        /// <summary>
        /// Only KeyNotFoundException becomes NoResourceFound; any other exception from GetString
        /// still propagates.
        /// </summary>
        public static string SafeGetString(string key)
        {
            try
            {
                return ResourceManager.GetString(key);
            }
            catch(KeyNotFoundException)
            {
                return NoResourceFound;
            }
        }
    }
}
