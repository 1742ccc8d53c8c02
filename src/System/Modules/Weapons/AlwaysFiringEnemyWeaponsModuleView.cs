/*
 * Enemy weapons module that turns on its AI and continuous fire at start-up, so FixedUpdate calls
 * FireSimple on every physics step.
 */
namespace Assets.Scripts.System.Modules.Weapons
{
    public class AlwaysFiringEnemyWeaponsModuleView : EnemyWeaponsModuleView
    {
        protected override void Start()
        {
            base.Start();

            AiManager.IsEnabled = true;
            AiManager.FireSimple = true;
        }
    }
}
