/*
 * Builds a formation whose mother is a bomber-strafing formation, with a transient V formation of
 * spacecraft as the helper spawner. CreateFormation fills the inherited Mothers and Spawners
 * lists, sets the delays and only then calls CreateRuntimeFormation, which reads those lists.
 * SetWeapons balances the spacecraft of a spawner that is already built, leaving their health
 * unchanged.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using UnityEngine;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class VDefenceWithBomberStrafingFormation : RuntimeMotherFormationFactoryBase
    {
        public VDefenceWithBomberStrafingFormation() : base(6)
        {
            FormationConfiguration = new FormationConfiguration
            {
                EnemyFiringConfiguration = FormationConfiguration.LevelFourFiringConfig,
            };
        }

        [Inject]
        public FollowBallBomberStrafing1BomberFormation FollowBallBomberStrafing1BomberFormation { get; set; }

        [Inject]
        public VSpacecraftTransientFormation VSpacecraftTransientFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The mother is built with the caller's config before the two flags below are cleared,
            // so the bomber formation sees the values the caller passed in.
            Mothers = new List<IFormationSpawner>
            {
                FollowBallBomberStrafing1BomberFormation.CreateFormation(options, config),
            };

            Spawners = new List<FormationFactoryHelpersBase>
            {
                VSpacecraftTransientFormation,
            };
            // These flags are written onto the caller's object and stay false after this method
            // returns.
            config.SetEnemyFiringConfiguration = false;
            config.SetWeapons = false;
            SetDelays(3);
            // CreateRuntimeFormation gets a newly constructed FormationAutoConfigOptions rather
            // than the config passed in.
            return CreateRuntimeFormation(options, new FormationAutoConfigOptions());
        }


        public IFormationSpawner SetWeapons(IFormationSpawner s, LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // SetHealth is switched off only around the Balance loop and is then set to true, not
            // back to its earlier value. If Balance throws, the flag stays false.
            config.SetHealth = false;

            foreach (var spacecraft in s.GetSpacecrafts())
            {
                Balance(options, spacecraft, config);
            }
            config.SetHealth = true;

            return s;
        }
    }
}
