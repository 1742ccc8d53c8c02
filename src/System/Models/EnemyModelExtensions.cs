/*
 * Tells whether an enemy model is Debris, and whether a sub-model is one of the two debris
 * sub-models.
 */
namespace Assets.Scripts.System.Models
{
    public static class EnemyModelExtensions
    {
        public static bool IsDebris(this EnemyModel model)
        {
            return model == EnemyModel.Debris;
        }

        public static bool IsDebris(this EnemySubModel model)
        {
            return model == EnemySubModel.AimingColonizedDebris || model == EnemySubModel.DesertedDebris;
        }
    }
}
