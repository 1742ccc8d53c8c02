/*
 * Combines one lead spacecraft formation with a set of protecting squid formations into a timed
 * composite. The abstract base fixes the order and the delay between spawns, and subclasses choose
 * the spacecraft and squid factories. The Hard subclass pairs the long bottom-squid protector with
 * a medium horizontal ramp minion swarm. It sets the squid firing setting on the injected squid
 * factory before each squid formation is created.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    /// <summary>
    /// Configuration, set in the constructor, supplies TimeBetweenSpawns to the composite and, in
    /// subclasses, Quantity and SquidFiringConfiguration.
    /// </summary>
    public abstract class ProtectingSquidsLongHorizontalRampMinionSwarmFormationBase
        : FormationFactoryBase<SquidProtectingFactoryConfiguration>
    {
        protected ProtectingSquidsLongHorizontalRampMinionSwarmFormationBase(
            SquidProtectingFactoryConfiguration configuration, int minLevel)
            : base(minLevel)
        {
            Configuration = configuration;
        }

        protected abstract List<IFormationSpawner> GetSquidFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config);

        protected abstract IFormationSpawner GetSpacecraftFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config);

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // The spacecraft formation always comes first, with the squid formations after it. For
            // example, Quantity 3 gives four entries: the spacecraft followed by three squid
            // formations. Quantity 0 leaves only the spacecraft.
            var squidFormation = new List<IFormationSpawner>
            {
                GetSpacecraftFormation(options, config)
            };
            squidFormation.AddRange(GetSquidFormation(options, config));
            // The same TimeBetweenSpawns is handed to the composite for the whole list, which
            // covers both the spacecraft and the squid entries.
            return new FormationSpawnComposite(Configuration.TimeBetweenSpawns, squidFormation);
        }
    }

    /// <summary>
    /// Uses the long bottom-squid protector, whose squids range 12 rather than 7.5, together with
    /// the medium horizontal ramp minion swarm.
    /// </summary>
    public class ProtectingSquidsLongHorizontalRampMinionSwarmFormationHardBase
        : ProtectingSquidsLongHorizontalRampMinionSwarmFormationBase
    {
        protected ProtectingSquidsLongHorizontalRampMinionSwarmFormationHardBase(
            SquidProtectingFactoryConfiguration configuration, int minLevel) : base(configuration, minLevel)
        {
        }

        [Inject]
        public VerticalSquidsFromBottomProtectorLong VerticalSquidsFromBottomProtectorLong { get; set; }

        [Inject]
        public HorizontalRampMinionSwarmFormationMedium HorizontalRampMinionSwarmFormationMedium { get; set; }


        protected override List<IFormationSpawner> GetSquidFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var result = new List<IFormationSpawner>();
            // Runs Configuration.Quantity times and calls the same injected factory on every pass.
            // A zero or negative Quantity yields an empty list.
            for (int j = 0; j < Configuration.Quantity; j++)
            {
                // This writes onto the injected factory's own configuration, so the squid firing
                // setting stays on that instance after this method returns.
                VerticalSquidsFromBottomProtectorLong.Configuration.EnemyFiringConfiguration =
                    Configuration.SquidFiringConfiguration;
                result.Add(VerticalSquidsFromBottomProtectorLong.CreateFormation(options, config));
            }
            return result;
        }

        protected override IFormationSpawner GetSpacecraftFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // Only options is passed, so the config given to CreateFormation does not reach the
            // minion swarm.
            return HorizontalRampMinionSwarmFormationMedium.Create(options);
        }
    }
}
