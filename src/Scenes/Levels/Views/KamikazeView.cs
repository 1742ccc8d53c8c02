/*
 * A spacecraft whose explosion also stops its movement. After the base explosion, Explode destroys
 * the follow-target deactivation behaviour, disables the NavigationModule and fires isDead on the
 * first child's Animator.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class KamikazeView : SpacecraftView
    {
        public KamikazeView()
        {
        }

        public override void Explode()
        {
            base.Explode();
            
            Destroy(GetComponent<DeactivateFollowTargetNavigationModuleBehaviour>());
            GetComponent<NavigationModule>().enabled = false;
            // GetChild(0) needs at least one child. Only a missing Animator on that child is
            // handled.
            var child = transform.GetChild(0).GetComponent<Animator>();
            if (child != null)
            {
                child.SetTrigger("isDead");
            }
        }
    }
}
