/*
 * Typewriter effect on a sibling Text component. Every AnimationSpeed seconds it performs one
 * step, appending the next character of the target until the shown text matches it. When Text
 * changes, the old text is removed one letter per step, or cleared at once if AnimateDelete is
 * false, before the new text is typed. _currText holds the target being typed and switches to Text
 * only when the display is empty.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class TextAnimator : Assets.Scripts.IOToolkit.Views.ViewBase
    {
        public string Text { get; set; }

        #region Inspector-Set Fields

        protected Text TextComponent;
        public float AnimationSpeed = 0.04f;
        public bool AnimateDelete = true;

        #endregion

        private string _currText;
        private float _nextAction;

        protected override void Start()
        {
            base.Start();
            TextComponent = GetComponent<Text>();
            _nextAction = Time.time;
        }

        private void Update()
        {
            if (_nextAction > Time.time)
            {
                return;
            }

            // Advancing from the last deadline rather than from now makes a long frame leave it
            // behind, so steps then run every frame until it catches up.
            _nextAction += AnimationSpeed;
            // With an empty target, the text already shown stays as it is.
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }

            // The new target is adopted only once the display is empty, so a change of text never
            // mixes old and new letters.
            if (string.IsNullOrEmpty(TextComponent.text))
            {
                _currText = Text;
            }

            if (_currText != Text && TextComponent.text.Length != 0)
            {
                if (AnimateDelete)
                {
                    DeleteLastLetter();
                }
                else
                {
                    TextComponent.text = string.Empty;
                }
            }
            else if (TextComponent.text != _currText)
            {
                AddNextLetter();
            }
        }

        private void DeleteLastLetter()
        {
            TextComponent.text = TextComponent.text.Substring(0, TextComponent.text.Length - 1);
        }

        protected virtual void AddNextLetter()
        {
            // The shown length is the index of the next character, so the shown text must be a
            // prefix of _currText.
            TextComponent.text += _currText[TextComponent.text.Length];
        }
    }
}
