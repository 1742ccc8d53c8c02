/*
 * Lines up _nrOfBombers bombers from the injected factory along a vertical line near the right
 * edge. Each bomber flies in from the right spawning area to its own static point. The same
 * injected Formation instance is reconfigured and called once per bomber, and the resulting
 * spawners are collected in Mothers. A subclass then fills Spawners and delays in
 * SetSpawpnersAndDelays, and only then is the runtime formation built. That order must be kept.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class BomberOnRightSideMotherFormationBase<T> : RuntimeMotherFormationFactoryBase where T: BomberFormationBase
    {
        private readonly int _nrOfBombers;
        private readonly EnemyFiringConfiguration _bomberFireConfig;

        protected BomberOnRightSideMotherFormationBase(int minLevel,int nrOfBombers, EnemyFiringConfiguration bomberFireConfig) : base(minLevel)
        {
            _nrOfBombers = nrOfBombers;
            _bomberFireConfig = bomberFireConfig;
        }

        [Inject]
        public T Formation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            config.SetWeapons = false;

            float offsetPerBomber = 0;
            float yOffset = 0;

            // Spreads the bombers evenly over the world height 2 × WorldSize.y, centring each in
            // its slot. With WorldSize.y 5 and 4 bombers: slot 2.5, start -3.75, giving y = -3.75,
            // -1.25, 1.25, 3.75. With one bomber both values stay 0, so it sits at the height of
            // MiddleCenterX.
            if (_nrOfBombers > 1) {
                offsetPerBomber = ScreenHelpers.WorldSize.y * 2 / _nrOfBombers;
                yOffset = -ScreenHelpers.WorldSize.y + offsetPerBomber / 2;    
            }
            
            
            Mothers = new List<IFormationSpawner>();

            for (var i = 0; i < _nrOfBombers; i++)
            { 
                var staticPoint = ScreenHelpers.MiddleCenterX * 1.7f;
                staticPoint = staticPoint + new Vector2(0, yOffset + offsetPerBomber * i);

                
                // A new path is created for each bomber because the factory stores the path
                // reference on the spacecraft it builds.
                Formation.Configuration.Path = new LinearHorizontalToStaticPath(SpawningAreas.RightSide, staticPoint);
                Formation.Configuration.EnemyFiringConfiguration = _bomberFireConfig;
                Mothers.Add(Formation.CreateFormation(options, config));
                
            }
            // Must run after Mothers is filled and before CreateRuntimeFormation, which builds
            // from both.
            SetSpawpnersAndDelays();

            return CreateRuntimeFormation(options, config);
        }


        /// <summary>
        /// Overrides assign Spawners and call SetDelays to choose what accompanies the bombers.
        /// </summary>
        protected abstract void SetSpawpnersAndDelays();
    }
}
