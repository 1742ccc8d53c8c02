/*
 * Configures the follow-ball bomber with kamikazes, passing 4, 2, 1 and 3.0f to the base, plus a
 * single-shot firing setup with a 1.0 period.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class FollowBallBomberWithKamikazesHard : FollowBallBomberWithKamikazesFormationBase
  {
    public FollowBallBomberWithKamikazesHard() : base(4, 2, 1, 3.0f, new EnemyFiringConfiguration {
      FirePeriod = (Interval)1.0f,
      FireSingle = true
    }) { }
  }
}
