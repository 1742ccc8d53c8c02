/*
 * Holds the state of the Gilgamesh boss: its configuration, current stage, firing timing, and the
 * views and weapon-module states for each stage. UpdateStage moves forward at most one stage per
 * call. It does so when health falls to the current stage's percentage of initial health, and then
 * reloads both weapon-module views with the new stage's states. Both module views must be set
 * before UpdateStage runs.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Level.FormationFactories.Objects.Bosses;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Models.Bosses
{
  public class Gilgamesh : Spacecraft.Spacecraft
  {
    public GilgameshConfig Config { get; set; }
    public int CurrentStage { get; set; }
    public float NextFiringTime { get; set; }
    public bool IsFiring;
    public SpacecraftView PlayerView { get; set; }
    public GilgameshView GilgameshView { get; set; }
    public List<GilgameshWeaponModuleState>[] GilgameshInvisibleWeaponModuleStates { get; set; }
    public List<GilgameshWeaponModuleState>[] GilgameshVisibleWeaponModuleStates { get; set; }
    public GilgameshWeaponsModuleView VisibleWeaponsModuleView { get; set; }
    public GilgameshWeaponsModuleView InvisibleWeaponsModuleView { get; set; }

    public void UpdateStage()
    {
      // The last stage has been reached, so there is nothing left to advance to.
      if (CurrentStage == Config.HealthStages.Length - 1)
        return;
      for (var i = CurrentStage; i < Config.HealthStages.Length; i++)
      {
        // HealthStages holds percentages of InitialHealth. With InitialHealth 1000 and a
        // current-stage value of 60, the stage advances once Health is 600 or less.
        if(Health > (InitialHealth * Config.HealthStages[i] / 100))
          break;
        CurrentStage++;
        VisibleWeaponsModuleView.ClearStates();
        VisibleWeaponsModuleView.AddStates(CurrentStage);
        InvisibleWeaponsModuleView.ClearStates();
        InvisibleWeaponsModuleView.AddStates(CurrentStage);
        // Returns after one step, so a hit that crosses several thresholds advances only one stage
        // per call.
        return;
      }
    }
  }
}
