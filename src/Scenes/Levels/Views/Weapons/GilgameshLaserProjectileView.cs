/*
 * Laser that shows its end and body only when its opening animation ends, starting a looping sound
 * keyed by this instance. Deactivate stops that sound, plays CloseGate and hides the two sprites
 * instead of destroying the object the way the base class does.
 */
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class GilgameshLaserProjectileView : LaserProjectileView
    {
        public void OnAnimationStateEnd()
        {
            EndGameObject.SetActive(true);
            BodyGameObject.SetActive(true);
            UniqueAudioConfig settings = new UniqueAudioConfig
            {
                Loop = true
            };
            // The hash-code key must match the one passed to StopUnique in Deactivate so this loop
            // can be stopped.
            AudioServiceView.Instance.PlayUnique(MiscSound.GilgameshLaser, GetHashCode().ToString(), settings);
        }

        public override void MarkAsDestroyed()
        {
            Destroy(gameObject);
        }

        public override void Deactivate()
        {
            AudioServiceView.Instance.StopUnique(MiscSound.GilgameshLaser, GetHashCode().ToString());
            GetComponent<Animator>().SetTrigger("CloseGate");
            EndGameObject.GetComponent<SpriteRenderer>().enabled = false;
            BodyGameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
    }
}
