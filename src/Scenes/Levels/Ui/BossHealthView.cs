/*
 * Shows a boss's health bar, configured through HealthViewBase overrides: a constant
 * pixels-per-health mode, a critical threshold of 0.2, and no bar-decrease or critical-health
 * effects. It triggers a destroy animation when health runs out. It shows the boss name in upper
 * case and keeps only the first name given.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Levels.Ui
{
    public class BossHealthView : HealthViewBase
    {
        private Animator _animator;

        private string _destroyTrigger = "Destroy";

        public GameObject TextGo;

        protected Text BossText;
        
        public GameObject Icon_Left;
        
        public GameObject Icon_Right;

        protected override PixelsPerHealthMode PPHMode
        {
            get { return PixelsPerHealthMode.Constant; }
        }

        protected override float CriticalHealthThreshold
        {
            // Returned to HealthViewBase as the critical fraction of health; 0.2 is 20%.
            get { return 0.2f; }
        }

        protected override void Awake()
        {
           
            base.Awake();
            BossText = TextGo.GetComponent<Text>();
            _animator = GetComponent<Animator>();
            // The left icon sits at the local origin and the right icon one unit to its right.
            Icon_Left.transform.localPosition = Vector3.zero;
            Icon_Right.transform.localPosition = Vector3.right;
            
        }

        /// <summary>
        /// Resets the local position to (0, 40, 0) on every physics step, undoing any other move of
        /// this transform.
        /// </summary>
        private void FixedUpdate()
        {
            transform.localPosition = new Vector3(0, 40, 0);
        }

        protected override void OnHealthDepleted()
        {
            // Fires the animator's "Destroy" trigger held in _destroyTrigger.
            _animator.SetTrigger(_destroyTrigger);
        }

        protected override void DecreaseHealthBarFx()
        {
        }

        protected override void CriticallyLowHealthFx(bool enable, float healthPercentage = 1)
        {
        }

        public override void InitializeText(string presentedName)
        {
            // Only the first name sticks: once the text is non-empty, later calls return early.
            // For example, "hive" becomes "HIVE".
            if (BossText.text != string.Empty) return;
            BossText.text = presentedName.ToUpper();
        }
    }
}
