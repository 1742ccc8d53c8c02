/*
 * Builds the Space Winner boss as one worm of linked parts and wraps it in a SpaceWinnerSpawner.
 * The worm is a head, TotalParts minus 2 turret body parts, and a tail. Each part's health is a
 * share of the config's total health, adjusted in a repeating pattern along the body, and the body
 * turrets start firing in a staggered sequence. After the parts are added, the boss gets a Bezier
 * path from the right side, and ConfigureHealth runs last. The difficulties differ only in the
 * config object passed in.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.Bosses;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
    public class SpaceWinnerFormation : IBossFormationFactory
    {
        public int MinLevel => 4;

        /// <summary>
        /// With T = TotalParts and H = Health, the base share is H / T and the head takes twice
        /// that. For example, with T = 10 and H = 1000: head 200, body i = 0 gets 112.5, i = 3 gets
        /// 50, the last body (i = 7) gets 112.5 / 2 = 56.25, and the tail gets 100.
        /// </summary>
        SpaceWinner GenerateBoss(SpaceWinnerConfig winnerConfig)
        {
            var winner = new SpaceWinner() { Name = "SpaceWinner", DisplayName = "Space Winner", WinnerConfig = winnerConfig, Type = SpacecraftType.Boss };

            var worm = new SpaceWinnerWorm(winner);
            worm.Add(new SpaceWinnerPart
            {
                Name = winner.Name + SpaceWinnerPartType.Head,
                PartType = SpaceWinnerPartType.Head,
                Parent = worm,
                Speed = 5,
                Health = 2f / winnerConfig.TotalParts * winnerConfig.Health,
                Type = SpacecraftType.BossPart
            });

            float firingDelay = 0;
            // Runs T - 2 times, so with TotalParts of 2 or less no body parts are added and the
            // worm is only a head and a tail.
            for (int i = 0; i < winnerConfig.TotalParts - 2; i++)
            {
                var health = 1f / winnerConfig.TotalParts * winnerConfig.Health;

                // Every fifth body part starting at i = 3 (3, 8, 13, ...) loses half its share.
                // All others gain one eighth, since health / 2 / 4 = health / 8.
                if (i % 5 == 3)
                {
                    health -= health / 2f;
                } else
                {
                    health += ((health / 2f) / 4f);
                }

                // T - 3 is the last loop index, so only the final body part is halved again, after
                // the adjustment above.
                if (i == winnerConfig.TotalParts - 3)
                {
                    health /= 2;
                }

                worm.Add(new SpaceWinnerPart
                {
                    Name = winner.Name + SpaceWinnerPartType.Body,
                    PartType = SpaceWinnerPartType.Body,
                    Parent = worm,
                    Health = health,
                    Speed = 6,
                    Ram = 300,
                    Type = SpacecraftType.BossPart,
                    EnemyFiringConfiguration = new EnemyFiringConfiguration
                    {
                        InitialFireDelay = firingDelay,
                        FirePeriod = 2f,
                        FireSingle = true
                    },
                    EnemyConfiguration = new EnemyConfiguration
                    {
                        Model = EnemyModel.Turret,
                        SubModel = EnemySubModel.AimingTurret,
                        Turret = new TurretBehaviour
                        {
                            Rotation = new RotationBehaviour
                            {
                                AngularSpeed = 45,
                                LookAtPlayer = true
                            },
                            TurretWeapons = new[]
                            {
                                new TurretSpacecraftWeapon
                                {
                                    Count = 1,
                                    Slots = new Slots { new Slot{ } },
                                    WeaponName = "Zoid"
                                }
                            }
                        }
                    }
                });
                
                // Body i starts firing after 0.2 * i, so the turrets open fire one after another;
                // for example, i = 3 waits 0.6.
                firingDelay += 0.2f;
            }

            worm.Add(new SpaceWinnerPart
            {
                Name = winner.Name + SpaceWinnerPartType.Tail,
                PartType = SpaceWinnerPartType.Tail,
                Speed = 6,
                Health =1f / winnerConfig.TotalParts * winnerConfig.Health,
                Parent = worm,
                Type = SpacecraftType.BossPart
            });

            winner.Worms.Add(worm);

            winner.EnemyConfiguration = new EnemyConfiguration { Path = new BezierPath(SpawningAreas.RightSide) };
            // Moves the path's start 3 units along x from where BezierPath placed it for
            // RightSide.
            winner.EnemyConfiguration.Path.StartingPoint += new UnityEngine.Vector2(3, 0);

            // Runs after every part and the worm are attached, so it sees the finished worm.
            winner.ConfigureHealth();
            return winner;
        }

        public IFormationSpawner Create(LevelGenerationOptions options)
        {
            return BossFormationHelpers.GenerateBossData(this, options.Level);
        }

        public string BossName => "Space Winner";

        public string BossId => "SpaceWinner";

        public IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new SpaceWinnerSpawner(GenerateBoss(new SpaceWinnerVeryEasyConfig()));
        }

        public IFormationSpawner GenerateEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new SpaceWinnerSpawner(GenerateBoss(new SpaceWinnerEasyConfig()));
        }

        public IFormationSpawner GenerateMedium(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new SpaceWinnerSpawner(GenerateBoss(new SpaceWinnerMediumConfig()));
        }

        public IFormationSpawner GenerateHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new SpaceWinnerSpawner(GenerateBoss(new SpaceWinnerHardConfig()));
        }

        public IFormationSpawner GenerateVeryHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new SpaceWinnerSpawner(GenerateBoss(new SpaceWinnerVeryHardConfig()));
        }
    }
}
