/*
 * Carries a Spacecraft. DoDispatch is empty, so the damage signals dispatch it without any work
 * happening in this class.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
  public class DestroySpacecraftSignal : IoSignal<Spacecraft>
    {
        protected override void DoDispatch(Spacecraft damageInfo)
        {
        }
    }
}
