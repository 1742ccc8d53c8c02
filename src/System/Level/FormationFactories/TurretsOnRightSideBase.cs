using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// NumberOfSpacecrafts turrets of one kind that fly in from the right and stay there, spread
    /// evenly between +MaxY and -MaxY of the world height, all spawned at once.
    /// </summary>
    public abstract class TurretsOnRightSideBase : SpacecraftsOnRightSideBase
    {
        protected const float Half = 0.5f;

        protected TurretsOnRightSideBase(int minLevel) : base(minLevel)
        {
            Configuration = new FormationConfiguration();
        }

        public TurretName Turret { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var turret = CreateNewSpacecraftsOf(Turret.ToString(), 1).First();
            return new SpawnAllAtOnceFormationSpawner(0, GetStaticSpacecraftsOnTheRightSide(turret, NumberOfSpacecrafts, MaxY).ToArray());
        }
    }
}
