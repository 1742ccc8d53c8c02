/*
 * Builds one row of squid enemies with a single gap in it. It creates Configuration.Count
 * spacecraft and spaces their straight-line paths evenly back from the configured start point. One
 * slot is skipped to leave the hole. Every squid gets the same speed, rotation, one-weapon loadout
 * and firing settings, and a spawner then releases them all together. The configuration is shared
 * state: a negative EmptySpot is replaced by a random slot, and that slot is written back into the
 * configuration.
 */
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using UnityEngine;
using Weapon = Assets.Scripts.System.Models.Weapons.Weapon;

namespace Assets.Scripts.System.Level
{
  public abstract class SquidRowWithHoleFormation : FormationFactoryBase<SquidRowWithHoleConfiguration>
  {
    protected SquidRowWithHoleFormation(SquidRowWithHoleConfiguration formationConfiguration, int minLevel)
      : base(minLevel)
    {
      FormationConfiguration = formationConfiguration;
  }

    public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
      FormationAutoConfigOptions config)
    {
      var squids = CreateNewSpacecraftsOf(Configuration.SquidName, Configuration.Count);

      // Weapons are set on each squid below, so automatic weapon setup is switched off in the
      // shared options.
      config.SetWeapons = false;

      // The step is twice the start coordinate divided by Count, so the row runs from StartPoint
      // toward its mirror across zero. For example, StartPoint.y = 4 with Count = 8 gives steps of
      // 1 unit.
      var deltaPosition = Configuration.IsVertical
        ? new Vector2(2 * Configuration.StartPoint.x / Configuration.Count, 0)
        : new Vector2(0, 2 * Configuration.StartPoint.y / Configuration.Count);

      // A negative EmptySpot means pick a slot at random. The int overload of Random.Range
      // excludes its upper bound, so the hole lands in slots 0 to Count-1. The chosen slot stays
      // in the configuration for later calls.
      if (Configuration.EmptySpot < 0)
        Configuration.EmptySpot =
          UnityEngine.Random.Range(0, Configuration.Count);

      var offset = 0;
      // Once n reaches EmptySpot, offset stays at 1, so every later squid moves one slot further.
      // With Count 4 and EmptySpot 1 the slots used are 0, 2, 3 and 4, which leaves slot 1 empty.
      for (var n = 0; n < Configuration.Count; n++)
      {
        if (n == Configuration.EmptySpot)
          offset++;
        // A horizontal path is the default and is replaced by a vertical one when the row is
        // vertical. Both kinds start at the slot's position.
        TransientPath path = new LinearHorizontalTransientPath(Configuration.StartPoint - (n + offset) * deltaPosition);
        if (Configuration.IsVertical)
          path = new LinearVerticalTransientPath(Configuration.StartPoint - (n + offset) * deltaPosition);
        squids[n].EnemyConfiguration.Path = path;
        squids[n].Speed = Configuration.TargetSpeed;
        squids[n].EnemyConfiguration.RotationDegrees = Configuration.Rotation;
        // A weapon is fetched for each squid. Its projectile speed gains the squid's target speed
        // on top of its base value.
        var weapon = WeaponController.GetNewWeapon(Configuration.Weapon);
        weapon.Projectile.Range = Configuration.Range;
        weapon.ConeAngle = Configuration.ConeAngle;
        weapon.Projectile.Speed += Configuration.TargetSpeed;
        squids[n].Loadout = new Models.Weapons.Loadout(weapon, 1);
        squids[n].EnemyFiringConfiguration = Configuration.EnemyFiringConfiguration;
      }

      return new SpawnAllAtOnceFormationSpawner(Configuration.SpawnInterval, squids.ToArray());
    }
  }
}
