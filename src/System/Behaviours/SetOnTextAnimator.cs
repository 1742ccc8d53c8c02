/*
 * Sets Animator.Text to Text once, Delay seconds after the first Update.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class SetOnTextAnimator : ViewBase
    {
        public TextAnimator Animator;
        public float Delay = 0;
        public string Text;

        private float _time;

         void Update()
        {
            // _time is 0 before scheduling, the due time while waiting, and -1 once the text is
            // set.
            if (_time == -1)
            {
                return;
            }
            if(_time == 0)
            {
                 _time = Time.time + Delay;
            }
            // Strictly later than the due time, so even Delay 0 fires on a later frame with a
            // greater time.
            if (Time.time > _time)
            {
                _time = -1;
                Animator.Text = Text;
            }
        }
    }
}
