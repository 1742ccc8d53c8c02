/*
 * Passes projectile hits to the mine: a colliding projectile makes the MineView on the same object
 * explode.
 */
namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class MineCollisionView : CollisionAwareProjectile
    {
        MineView _mineView;

        protected override void Awake()
        {
            base.Awake();
            _mineView = GetComponent<MineView>();
        }

        public override void OnProjectileCollision()
        {
            _mineView.Explode();
        }
    }
}
