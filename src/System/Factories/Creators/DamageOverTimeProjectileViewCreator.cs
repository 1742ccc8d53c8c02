using Assets.Scripts.Scenes.Levels.Views.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates a damage-over-time projectile object from the Misc/DamageOverTimeProjectile resource
    /// through the shared creator base logic.
    /// </summary>
    public class DamageOverTimeProjectileViewCreator : GameObjectCreatorBase<DamageOverTimeProjectileView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/DamageOverTimeProjectile", param);
        }
    }
}
