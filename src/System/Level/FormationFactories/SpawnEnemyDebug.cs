/*
 * Debug factory that spawns two "TickMinion" spacecraft from the right side with a 0 s delay, and
 * turns off SetWeapons on the passed config. The private iterators build other test lists:
 * LotOfThem makes ships of a named type, and SpawnAllPlayable makes one copy of every playable
 * spacecraft with 1 health. Both put their ships on the same right-side path.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Pathing;
using Weapon = Assets.Scripts.System.Models.Weapons.Weapon;

namespace Assets.Scripts.System.Level.FormationFactories
{

    internal class SpawnEnemyDebug : FormationFactoryBase<FormationConfiguration>
    {
        public SpawnEnemyDebug() : base(-1)
        {
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Changes the config object the caller passed in, not a local copy, when
            // FormationAutoConfigOptions is a class.
            config.SetWeapons = false;
            // Both variables hold spacecraft made from the "TickMinion" name, whatever the
            // variable names say.
            var wasp = SpacecraftController.GetNewSpacecraft("TickMinion");
            var repeller = SpacecraftController.GetNewSpacecraft("TickMinion");
            var pathing = new LinearHorizontalToStaticPath(SpawningAreas.RightSide);
            repeller.EnemyConfiguration.Path = wasp.EnemyConfiguration.Path = pathing;
            return new SpawnAllAtOnceFormationSpawner(0f, new List<Spacecraft> { wasp, repeller }.ToArray());
        }

        private IEnumerable<Spacecraft> LotOfThem(string type)
        {
            // The bound is 1, so this yields exactly one spacecraft.
            for (int i = 0; i < 1; i++)
            {
                var spacecraft = SpacecraftController.GetNewSpacecraft(type);
                spacecraft.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(SpawningAreas.RightSide);
                yield return spacecraft;
            }
        }

        private IEnumerable<Spacecraft> SpawnAllPlayable()
        {
            // Spacecraft flagged NotPlayable are skipped. Each remaining entry is recreated by
            // name instead of being reused.
            foreach (var ship in SpacecraftController.GetAllSpacecrafts().Where(s => !s.NotPlayable))
            {
                var spacecraft = SpacecraftController.GetNewSpacecraft(ship.Name);
                // Max, initial and current health are all set to 1, so a single hit of at least 1
                // damage brings health to 0.
                spacecraft.MaxHealth = spacecraft.InitialHealth = spacecraft.Health = 1f;
                spacecraft.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(SpawningAreas.RightSide);
                yield return spacecraft;
            }
        }
    }
}
