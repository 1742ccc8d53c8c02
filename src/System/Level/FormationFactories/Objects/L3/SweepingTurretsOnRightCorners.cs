using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
    /// <summary>
    /// NumberOfPairs pairs of TurretHex2 turrets, one of each pair in the top-right corner and one
    /// in the bottom-right corner; further pairs sit PairStep closer to the centre line. Only used
    /// inside other formations (MinLevel -1).
    /// </summary>
    public class SweepingTurretsOnRightCorners : TurretsOnRightSideBase
    {
        private const float PairStep = 0.15f;

        public SweepingTurretsOnRightCorners() : base(-1)
        {
            MaxY = 0.8f;
            NumberOfPairs = 1;
            Turret = TurretName.TurretHex2;
        }

        public int NumberOfPairs { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var turret = CreateNewSpacecraftsOf(Turret.ToString(), 1).First();
            var turrets = new List<Spacecraft>();

            for (var i = 0; i < NumberOfPairs; i++)
            {
                turrets.AddRange(GetStaticSpacecraftsOnTheRightSide(turret, 2, MaxY - i * PairStep));
            }

            return new SpawnAllAtOnceFormationSpawner(0, turrets.ToArray());
        }
    }
}
