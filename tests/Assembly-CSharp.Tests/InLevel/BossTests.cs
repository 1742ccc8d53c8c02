using System.Linq;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Services;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Assembly_CSharp.Tests.InLevel
{
    public class BossTests : System.IDisposable
    {
        public void Dispose()
        {
            // xUnit disposes each test's instance after it runs, so every test leaves its run
            // before the next one starts.
            RunStart.Leave();
        }

        [Fact]
        public void TheFinalBossArrivesWithItsMusicAndBarChangesStageUnderFireAndDiesOnce()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            // The prefab must be registered before EnterLevel, because the boss is loaded from its
            // resource path.
            RegisterBally();
            // The clip is registered under the boss's own music path. The second test skips this
            // and gets the default track.
            StandInResources.Register("Audio/Backgrounds/Bosses/Bally", StandInResources.CreateAudioClip("Bally"));
            ((AudioServiceView)AudioServiceView.Instance).enabled = false;
            ((AudioServiceView)AudioServiceView.Instance).enabled = true;

            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.IsFinalBoss));
            var states = RunStart.Get<LevelStateController>();
            Assert.Equal(LevelState.Boss, states.CurrentState);
            Assert.Equal("Bally", ((AudioServiceView)AudioServiceView.Instance)._bgAudio.clip.name);
            var bar = GameObject.Find("BossHealth").GetComponent<BossHealthView>();
            Assert.Equal("BALLY", bar.TextGo.GetComponent<Text>().text);
            // Right after entering, the level is in the boss state but the boss view is not yet
            // mapped.
            Assert.DoesNotContain(RunStart.Get<SpacecraftMapper>().Keys, v => v is BallyView);

            Engine.RunFor(7.1f);
            // Single asserts that exactly one Bally view is mapped after 7.1 seconds.
            var view = (BallyView)RunStart.Get<SpacecraftMapper>().Keys.Single(v => v is BallyView);
            var boss = (Bally)view.Spacecraft;
            var full = boss.Health;
            var width = bar.HealthBar.GetComponent<RectTransform>().sizeDelta.x;
            var damage = RunStart.Get<SpacecraftTookDamageSignal>();
            // Taking 35% of full health moves the boss to stage 1 and shrinks the bar to 65% of
            // its width. For example, 200 becomes 130, compared to one decimal place.
            damage.Dispatch(new DamageInfo { Target = boss, Damage = full * 0.35f });
            Assert.Equal(1, boss.CurrentStage);
            Assert.True(view.GetComponent<Animator>().GetBool("Stage2"));
            Assert.Equal(width * 0.65f, bar.HealthBar.GetComponent<RectTransform>().sizeDelta.x, 1);

            // Full damage kills the boss, and the extra 1-point hit lands after death. The kill
            // table and bosses-defeated count staying at 1 show the death is counted once.
            damage.Dispatch(new DamageInfo { Target = boss, Damage = full });
            damage.Dispatch(new DamageInfo { Target = boss, Damage = 1f });
            var player = GameBoot.Get<MetricsController>().Metrics.PlayerMetrics;
            Assert.Equal(1, player.BossKillTable["Bally"]);
            Assert.True(bar.GetComponent<Animator>().GetBool("Destroy"));
            Assert.Equal(1, GameBoot.Get<StellarNetController>().GetNrOfTypesBossesDefeated());
            Assert.False(view.GetComponent<Collider2D>().enabled);
            Assert.Equal(LevelState.End, states.CurrentState);
        }

        [Fact]
        public void ABossWithoutItsOwnMusicGetsTheDefaultAndPassesOneStagePerHitUntilItsLastStageBlinks()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            RegisterBally();
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.IsFinalBoss));
            Assert.Equal("HoberMallow", ((AudioServiceView)AudioServiceView.Instance)._bgAudio.clip.name);
            Engine.RunFor(7.1f);
            var view = (BallyView)RunStart.Get<SpacecraftMapper>().Keys.Single(v => v is BallyView);
            var boss = (Bally)view.Spacecraft;
            var animator = view.GetComponent<Animator>();
            var damage = RunStart.Get<SpacecraftTookDamageSignal>();

            // This leaves health at HealthStages[1] minus 1. For example, 100 health with a
            // threshold of 60 takes 41 damage and drops to 59. Yet the boss only reaches stage 1,
            // so a single hit advances at most one stage.
            damage.Dispatch(new DamageInfo { Target = boss, Damage = boss.Health - boss.HealthStages[1] + 1f });
            Assert.Equal(1, boss.CurrentStage);
            Assert.False(animator.GetBool("Stage3"));
            damage.Dispatch(new DamageInfo { Target = boss, Damage = 1f });
            Assert.Equal(2, boss.CurrentStage);
            Assert.True(animator.GetBool("Stage3"));

            damage.Dispatch(new DamageInfo { Target = boss, Damage = boss.Health - boss.HealthStages[2] + 1f });
            Assert.Equal(3, boss.CurrentStage);
            Assert.True(animator.GetBool("Stage4"));
            // In the last stage, the Stage4 flag turns off after one Stage4Interval, with Stage1
            // on. After another interval Stage4 is back on, so the flags alternate.
            Engine.RunFor(boss.Data.Stage4Interval + 0.1f);
            Assert.False(animator.GetBool("Stage4"));
            Assert.True(animator.GetBool("Stage1"));
            Engine.RunFor(boss.Data.Stage4Interval);
            Assert.True(animator.GetBool("Stage4"));
        }

        [Fact]
        public void BabushkasSideLaserStageRunWithoutAPlayerLeavesTheBossAtItsSpeed()
        {
            GameBoot.Start();
            var babushka = new GameObject("Babushka");
            babushka.AddComponent<Animator>();
            var module = babushka.AddComponent<BabushkaWeaponsModuleView>();
            module.Babushka = new Babushka { Speed = 2f, TotalInStage = 1 };
            // The state is built on an empty loadout and slots and a start value of 0.
            var state = new BabushkaLaserStage3WeaponsModuleState(new Loadout(), new Slots(), 0f);

            // The hooks in the order the weapons module runs them, with the player gone.
            state.Initialize(module);
            state.OnStartup();
            state.OnStart();
            state.OnEnd();
            // With no player, running all four hooks leaves the boss speed at the 2 set above.
            Assert.Equal(2f, module.Babushka.Speed);
        }

        /// <summary>
        /// Builds a Bally prefab with a body, a trigger circle collider, a renderer, an animator
        /// and the view. It is registered at the path the level loads the boss from.
        /// </summary>
        private static void RegisterBally()
        {
            var bally = StandInResources.CreatePrefab("Bally");
            bally.AddComponent<Rigidbody2D>();
            bally.AddComponent<CircleCollider2D>().isTrigger = true;
            bally.AddComponent<SpriteRenderer>();
            bally.AddComponent<Animator>();
            bally.AddComponent<BallyView>();
            StandInResources.Register("Spacecrafts/Bosses/Bally", bally);
        }
    }
}
