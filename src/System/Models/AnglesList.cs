/*
 * A plain list of float angles that adds no members of its own.
 */
using System.Collections.Generic;

namespace Assets.Scripts.System.Models
{
  public class AnglesList: List<float>
  {
  }
}
