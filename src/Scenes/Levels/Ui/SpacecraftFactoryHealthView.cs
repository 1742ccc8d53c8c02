/*
 * Shows progress toward destroying a spacecraft factory as a shrinking health bar. A synthetic
 * Spacecraft is built whose health equals the kills needed. Each OnKill lowers its Health by one,
 * and the base class's Health binding shrinks the bar. When the total reaches zero, the Destroy
 * animation trigger fires. The damage and low-health effects do nothing here.
 */
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Resources;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Levels.Ui
{
    public class SpacecraftFactoryHealthView : HealthViewBase
    {
        public GameObject TextGo;
        protected Text Text;

        public GameObject KillCountGo;
        protected Text KillCountText;

        private Animator _animator;

        private const string _destroyTrigger = "Destroy";

        private int _totalKills;
        private int _neededKills;

        protected override PixelsPerHealthMode PPHMode
        {
            // Constant mode keeps the bar at its original width whatever the number of kills
            // needed.
            get { return PixelsPerHealthMode.Constant; }
        }
        protected override float CriticalHealthThreshold
        {
            get { return 0.2f; }
        }

        private Spacecraft _aggregatedSpacecraft;

        protected override void Awake()
        {
            base.Awake();

            Text = TextGo.GetComponent<Text>();
            KillCountText = KillCountGo.GetComponent<Text>();
            _animator = GetComponent<Animator>();
        }

        protected override void OnHealthDepleted()
        {
            _animator.SetTrigger(_destroyTrigger);
        }

        /// <summary>
        /// The parameter is not used; the label is built from the aggregated spacecraft's
        /// upper-cased name plus a resource string.
        /// </summary>
        public override void InitializeText(string presentedName)
        {
            Text.text = string.Format("{0} {1}",
                _aggregatedSpacecraft.Name.ToUpper(),
                HUDStringResources.SpacecraftFactory);
        }

        public void Initialize(string spacecraftName, int neededKills)
        {
            _neededKills = neededKills;

            // This must be assigned before base.Initialize, because that call runs InitializeText,
            // which reads it.
            _aggregatedSpacecraft = new Spacecraft()
            {
                Name = spacecraftName,
                MaxHealth = neededKills,
                InitialHealth = neededKills,
                Health = neededKills
            };

            base.Initialize(_aggregatedSpacecraft);
            UpdateKillCount();
        }

        public void OnKill()
        {
            // The kill label is capped at the needed count, e.g. needed 10 and kills 3 show "3",
            // the Of resource string, then "10".
            _totalKills = Mathf.Min(_totalKills + 1, _neededKills);
            _aggregatedSpacecraft.Health -= 1;

            UpdateKillCount();
        }

        private void UpdateKillCount()
        {
            KillCountText.text = string.Format("{0} {1} {2}",
                _totalKills,
                HUDStringResources.Of,
                _neededKills);
        }

        protected override void DecreaseHealthBarFx()
        {}

        protected override void CriticallyLowHealthFx(bool enable, float healthPercentage = 1)
        {}
    }
}
