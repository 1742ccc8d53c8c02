/*
 * Extends Spacecraft with plain settable data and no behaviour of its own: a list of further
 * Babushka instances, stage counters, loadouts, weapon-module states and an explosion type.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Services;
using Newtonsoft.Json;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas
{
    public class Babushka : Spacecraft
    {
        public List<Babushka> SpawningSpacecrafts { get; set; }
        public int CurrentStage { get; set; }
        public int TotalInStage { get; set; }

        public List<Loadout> Loadouts { get; set; }
        public List<BabushkaWeaponsModuleState> WeaponModuleActiveStates { get; set; }
        public ExplosionType ExplosionType { get; set; }
    }
}
