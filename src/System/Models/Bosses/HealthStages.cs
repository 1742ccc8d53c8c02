/*
 * A queue of integers, filled in the order the constructor arguments are given.
 */
using System.Collections.Generic;

namespace Assets.Scripts.System.Models.Bosses
{
  public class HealthStages : Queue<int>
  {
    public HealthStages(params int[] inits)
    {
      foreach (var init in inits)
        Enqueue(init);
    }
  }
}
