/*
 * A Homunculus head part that passes its health changes to the parent, subtracting every drop from
 * the parent's health.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Models.Bosses
{
  public class HomunculusPart : Spacecraft.Spacecraft
  {
    private readonly Homunculus _parent;
    public float AliveTime;
    private HomunculusPartType _partType;
    public HomunculusPart(Homunculus parent)
    {
      _parent = parent;
    }

    public int PartNumber { get; set; }
    public HomunculusPartType PartType
    {
      get { return _partType; }
      set
      {
        // Setting the part type also renames the part to the type's name.
        _partType = value; Name = value.ToString();
      }
    }

    public override float Health
    {
      get { return base.Health; }
      set
      {
        var oldHealth = base.Health;
        base.Health = value;
        // While the old health is 0 (the first assignment), the parent is left untouched. After
        // that, a drop from 100 to 70 removes 30 from the parent, and a rise adds to it.
        if(oldHealth == 0)
          return;
        _parent.Health -= oldHealth - base.Health;
      }
    }
  }
}
