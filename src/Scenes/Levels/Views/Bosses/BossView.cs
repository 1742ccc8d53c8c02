/*
 * Allows trigger-stay collisions to be dispatched for any object that touches the boss.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class BossView : CollisionAwareView

    {
        public override bool CanDispatchOnTriggerStayCollision(GameObject go)
        {
            return true;
        }
    }
}
