/*
 * Supplies the turret half of a classic-unlock layout from the injected
 * Aiming2Missile1Homing3TurretsOnRightSideEasy factory. The constructor passes 8 to the base and
 * sets Delay to 4f.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L8
{
    public class ClassicUnlockAnd2Missile1Homing3TurretsFormation: TurretsAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        /// <summary>
        /// The type is qualified with Objects.L4 because that namespace is not imported in this
        /// file.
        /// </summary>
        [Inject]
        public Objects.L4.Aiming2Missile1Homing3TurretsOnRightSideEasy TurretFormation { get; set; }
        
        public ClassicUnlockAnd2Missile1Homing3TurretsFormation()
            :base(8)
        {
            Delay = 4f;
        }

        public override IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return TurretFormation.CreateFormation(options, config);
        }
    }
}
