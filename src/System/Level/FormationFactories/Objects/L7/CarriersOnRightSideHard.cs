/*
 * Hard right-side carriers, set only through base fields: 4 spacecraft, MaxY 0.8, Count 2, a
 * SpawningInterval of 7 and 0.5 between spacecraft.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class CarriersOnRightSideHard : CarriersOnRightSideBase
    {
        public CarriersOnRightSideHard() : base(7)
        {
            NumberOfSpacecrafts = 4;
            MaxY = 0.8f;
            Count = 2;
            SpawningInterval = 7;
            SpawnIntervalBetweenSpacecrafts = 0.5f;
        }
    }
}
