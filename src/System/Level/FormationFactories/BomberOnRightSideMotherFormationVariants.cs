/*
 * Concrete mother formations that pair a row of right-side bombers with a second group of enemies:
 * kamikazes, debris, a minion swarm or lasers. Each class supplies that group in
 * SetSpawpnersAndDelays and passes an interval to SetDelays. Configs that depend on constructor
 * values are built in PostConstruct methods, after injection has run, so they exist before
 * CreateFormation calls SetSpawpnersAndDelays.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// Fixes the bomber type to the lightning-ball factory; the subclass still decides what spawns
    /// alongside.
    /// </summary>
    public abstract class LightningBallBomberOnRightSideMotherFormationBase : BomberOnRightSideMotherFormationBase<LightningBallBomberFormationBase>
    {
        protected LightningBallBomberOnRightSideMotherFormationBase(int minLevel, int nrOfBombers, Modules.Weapons.EnemyFiringConfiguration bomberFireConfig) : base(minLevel, nrOfBombers, bomberFireConfig)
        {
        }
    }

    /// <summary>
    /// Fixes the bomber type to the follow-ball factory for the kamikaze and debris variants.
    /// </summary>
    public abstract class FollowBallBomberOnRightSideMotherFormationBase : BomberOnRightSideMotherFormationBase<FollowBallBomberFormationBase>
    {
        protected FollowBallBomberOnRightSideMotherFormationBase(int minLevel, int nrOfBombers, Modules.Weapons.EnemyFiringConfiguration bomberFireConfig)
            : base(minLevel, nrOfBombers, bomberFireConfig)
        {
        }
    }

    
    /// <summary>
    /// Adds repeating kamikazes to follow-ball bombers, respawned at _spawnInterval.
    /// </summary>
    public class FollowBallBomberWithKamikazesFormationBase : FollowBallBomberOnRightSideMotherFormationBase
    {
        private readonly int _nrOfKamikazes;
        private readonly float _spawnInterval;

        protected FollowBallBomberWithKamikazesFormationBase(int minLevel, int nrOfBombers, int nrOfKamikazes, float spawnInterval, Modules.Weapons.EnemyFiringConfiguration bomberFireConfig) : base(minLevel, nrOfBombers, bomberFireConfig)
        {
            _nrOfKamikazes = nrOfKamikazes;
            _spawnInterval = spawnInterval;
        }

        [Inject]
        public KamikazeSingleFormationEasy OnlyKamikazesFromRightFormationEasy { get; set; }

        private RepeatingKamikazesConfig _config;

        [PostConstruct]
        public void BuildConfig()
        {
            // One group of _nrOfKamikazes with zero initial, group and per-kamikaze delays, drawn
            // from four spawning areas, at speed 5.
            _config = new RepeatingKamikazesConfig {
                InitialDelay = 0,
                GroupSpawnDelay = new[] { 0f },
                KamikazeSpawnDelay = new[] { 0f },
                KamikazesInGroup = new[] { _nrOfKamikazes },
                SpawningArea =
                    new[]
                    {
                        SpawningAreas.RightSide, SpawningAreas.LeftSide, SpawningAreas.WideUpperSide,
                        SpawningAreas.WideLowerSide
                    },
                KamikazeSpeed = 5f
            };

           
        }

        protected override void SetSpawpnersAndDelays()
        {
            // The kamikaze factory is wrapped in an adapter so it runs with _config rather than
            // its own configuration.
            Spawners = new List<FormationFactoryHelpersBase>
                {
                    new FormationConfigurationAdapterFormation<RepeatingKamikazesConfig>(_config,
                        OnlyKamikazesFromRightFormationEasy),
                };

            SetDelays(_spawnInterval);
        }
    }


    /// <summary>
    /// Adds debris on random paths to follow-ball bombers, respawned at _spawnInterval.
    /// </summary>
    public class FollowBallBomberWithDebrisFormationBase : FollowBallBomberOnRightSideMotherFormationBase
    {
        private readonly int _nrOfDebris;
        private readonly float _spawnInterval;

        protected FollowBallBomberWithDebrisFormationBase(int minLevel, int nrOfBombers, int nrOfDebris, float spawnInterval, Modules.Weapons.EnemyFiringConfiguration bomberFireConfig) : base(minLevel, nrOfBombers, bomberFireConfig)
        {
            _nrOfDebris = nrOfDebris;
            _spawnInterval = spawnInterval;
        }


        [Inject]
        public Objects.L1.DebrisWithRandomPathFormation DebrisWithRandomPathFormation { get; set; }

        private FormationConfiguration _config;

        [PostConstruct]
        public void BuildConfig()
        {
            // Count comes from the constructor; SpawnInterval 0 makes all debris of one batch
            // appear together.
            _config = new Model.FormationConfiguration
            {
                Count = _nrOfDebris,
                EnemySubModel = Models.EnemySubModel.DesertedDebris,
                TargetSpeed = 5,
                SpawnInterval = 0
            };
        }

        protected override void SetSpawpnersAndDelays()
        {            
            Spawners = new List<FormationFactoryHelpersBase>
                {
                    new FormationConfigurationAdapterFormation<FormationConfiguration>(_config,
                        DebrisWithRandomPathFormation)
                };

            SetDelays(_spawnInterval);
        }
    }


    /// <summary>
    /// Lightning-ball bombers accompanied by a minion swarm, with one config object driving both
    /// groups.
    /// </summary>
    public class LightningBallBomberWithMinionsFormationBase : LightningBallBomberOnRightSideMotherFormationBase
    {
        private readonly BomberWithMinionsConfig _config;

        /// <summary>
        /// The bomber count and firing settings are taken from the same config that later drives
        /// the minion swarm, so Count sets the number of bombers here.
        /// </summary>
        protected LightningBallBomberWithMinionsFormationBase(int minLevel, BomberWithMinionsConfig config) : base(minLevel, config.Count, config.BomberFiringConfig)
        {
            _config = config;
        }


        [Inject]
        public Objects.L1.HorizontalRightMinionSwarmFormation HorizontalRightMinionSwarmFormation { get; set; }

        
        protected override void SetSpawpnersAndDelays()
        {
            Spawners = new List<FormationFactoryHelpersBase>
                {
                    new FormationConfigurationAdapterFormation<SwarmFormationConfiguration>(_config,
                        HorizontalRightMinionSwarmFormation)
                };

            // The delay grows with swarm size; for example, 10 minions per area at a SpawningRate
            // of 0.5 gives 5.
            SetDelays(_config.NumberOfMinionsPerArea * _config.SpawningRate);
        }
    }

    /// <summary>
    /// Lightning-ball bombers with a three-element horizontal laser at the top right, repeated
    /// every 6.
    /// </summary>
    public class LightningBallBomberWithLaserOnTopFormationBase : LightningBallBomberOnRightSideMotherFormationBase
    {
        protected LightningBallBomberWithLaserOnTopFormationBase(int minLevel, int nrOfBombers, Modules.Weapons.EnemyFiringConfiguration bomberFireConfig) : base(minLevel, nrOfBombers, bomberFireConfig)
        {
        }

        [Inject]
        public HorizontalLaser3ElementsTopRightFormation HorizontalLaser3ElementsTopRightFormation { get; set; }

       
        protected override void SetSpawpnersAndDelays()
        {
            Spawners = new List<FormationFactoryHelpersBase>
                {
                    HorizontalLaser3ElementsTopRightFormation,
                };

            SetDelays(6f);
        }
    }

    /// <summary>
    /// Extends the top-laser variant with a bottom-left laser.
    /// </summary>
    public class LightningBallBomberWithLaserOnTopAndBottomFormationBase : LightningBallBomberWithLaserOnTopFormationBase
    {
        protected LightningBallBomberWithLaserOnTopAndBottomFormationBase(int minLevel, int nrOfBombers, Modules.Weapons.EnemyFiringConfiguration bomberFireConfig) : base(minLevel, nrOfBombers, bomberFireConfig)
        {
        }

        [Inject]
        public HorizontalLaser3ElementsBottomLeftFormation HorizontalLaser3ElementsBottomLeftFormation { get; set; }


        protected override void SetSpawpnersAndDelays()
        {
            // The base call creates the list with the top laser and sets delay 6; the bottom laser
            // is then appended to that same list.
            base.SetSpawpnersAndDelays();

            Spawners.Add(HorizontalLaser3ElementsBottomLeftFormation);


            // Called again once the list holds both lasers, this time with 3.
            SetDelays(3f);

        }
    }
    /// <summary>
    /// Adds a two-element vertical laser at the top right to the top-and-bottom variant; it
    /// inherits that variant's SetDelays(3f) call.
    /// </summary>
    public class LightningBallBomberWithLaserOnTopAndBottomAndSideFormationBase : LightningBallBomberWithLaserOnTopAndBottomFormationBase
    {
        protected LightningBallBomberWithLaserOnTopAndBottomAndSideFormationBase(int minLevel, int nrOfBombers, Modules.Weapons.EnemyFiringConfiguration bomberFireConfig) : base(minLevel, nrOfBombers, bomberFireConfig)
        {
        }

        [Inject]
        public VerticalLaser2ElementsTopRightFormation VerticalLaser2ElementsTopRightFormation { get; set; }


        protected override void SetSpawpnersAndDelays()
        {
            base.SetSpawpnersAndDelays();

            Spawners.Add(VerticalLaser2ElementsTopRightFormation);
        }
    }
}
