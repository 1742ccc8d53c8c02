/*
 * Typed base class for formation factories. Configuration views the untyped FormationConfiguration
 * as T. Create runs the build pipeline in this order: the subclass's CreateFormation, balancing of
 * every ship, carrier wiring, then the OnFormationReady hook. The same FormationAutoConfigOptions
 * instance is used through every step, so a subclass that clears flags inside CreateFormation
 * switches off the matching balancing steps.
 */
using Assets.Scripts.System.Level.Model;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
	public abstract class FormationFactoryBase<T> : FormationFactoryHelpersBase where T : FormationConfiguration
	{
		/// <summary>
		/// These are world-unit gaps between neighbouring ships; the diamond formations use Xoffset
		/// to place their second extra ship 1.5 units further right.
		/// </summary>
		protected const float Xoffset = 1.5f;
		protected const float Yoffset = 1f;

		protected FormationFactoryBase(int minLevel)
		{
			MinLevel = minLevel;
		}

		public T Configuration
		{
			get
			{
				// The as cast gives null when the stored configuration is not a T.
				return FormationConfiguration as T;
			}
			set
			{
				FormationConfiguration = value;
			}
		}

		public override IFormationSpawner Create(LevelGenerationOptions options)
		{
			var autoConfigOptions = new FormationAutoConfigOptions();
			// Options start all true; CreateFormation may change them before they are used below.
			var formationSpawner = CreateFormation(options, autoConfigOptions);
			var spacecrafts = formationSpawner.GetSpacecrafts();

			foreach (var spacecraft in spacecrafts)
			{
				Balance(options, spacecraft, autoConfigOptions);
			}

			// Carriers receive this factory together with the same options and generation options.
			ConfigureCarriers(spacecrafts, autoConfigOptions, options);
            OnFormationReady(spacecrafts);

			return formationSpawner;
		}

		private void ConfigureCarriers(ICollection<Spacecraft> spacecrafts, FormationAutoConfigOptions config, LevelGenerationOptions options)
		{
			// The filter skips ships that have no enemy configuration or no carrier behaviour.
			foreach (var spacecraft in spacecrafts.Where(s => s.EnemyConfiguration != null && s.EnemyConfiguration.Carrier != null))
			{
				var carrierBehaviour = spacecraft.EnemyConfiguration.Carrier;
				carrierBehaviour.Formation = this;
				carrierBehaviour.FormationAutoConfigOptions = config;
				carrierBehaviour.GenOptions = options;
			}
		}
        
        /// <summary>
        /// This is a hook that runs after balancing and carrier wiring. It does nothing by default.
        /// </summary>
        protected virtual void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
        }
	}
}
