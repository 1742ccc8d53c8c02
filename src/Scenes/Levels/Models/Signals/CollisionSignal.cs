/*
 * An IoSignal carrying a spacecraft view and a game object. Its DoDispatch is empty, so
 * dispatching it does no work in this class.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class CollisionSignal : IoSignal<SpacecraftView, GameObject>
    {
        protected override void DoDispatch(SpacecraftView damageInfo, GameObject dealthByPlayer)
        {
            
        }
    }
}
