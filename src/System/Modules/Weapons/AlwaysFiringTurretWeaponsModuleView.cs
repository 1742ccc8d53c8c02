/*
 * Turret weapons module that turns on its AI and continuous firing as soon as it starts.
 */
namespace Assets.Scripts.System.Modules.Weapons
{
    public class AlwaysFiringTurretWeaponsModuleView : EnemyTurretWeaponsModuleView
    {
        protected override void Start()
        {
            base.Start();

            AiManager.IsEnabled = true;
            AiManager.FireSimple = true;
        }
    }
}
