/*
 * Drives the Hober Mallow boss as a state machine: each state's Action acts on the
 * HoberMallowMainView and then replaces mainView.State, directly or through HoberMallowHelpers.
 * HoberMallowIdle waits until the view reports it can fire, then hands over to a single- or
 * double-mount firing state chosen by the current stage's SimultaneousFiring. Firing states
 * activate the left, center or right weapon modules for the stage's TimeFiring. When FireSpawners
 * is above zero, some of them pass control to a spawner state, which configures spawner patterns,
 * fires once and calls GoToIdle. All settings come from the shared HoberMallowBossData, so a
 * change to its CurrentStage affects every later Action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow
{
    /// <summary>
    /// Base of every boss state. It holds a reference to the shared boss data rather than copies of
    /// its values, so stage changes show up the next time Action runs.
    /// </summary>
    public abstract class HoberMallowState
    {
        protected HoberMallowBossData BossData;
        public abstract void Action(HoberMallowMainView mainView);
        protected HoberMallowState(HoberMallowBossData bossData)
        {
            BossData = bossData;
        }
    }

    public class HoberMallowCenterFire : HoberMallowState
    {
        public HoberMallowCenterFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Fires only the center module. Unlike the other single-mount states, it never leads to a
        /// spawner state.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            mainView.CenterWm.Activate(BossData.TimeFiring);
            HoberMallowHelpers.GoToIdle(mainView, BossData);
        }
    }

    public class HoberMallowCenterLeftFire : HoberMallowState
    {
        public HoberMallowCenterLeftFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Fires center and left together. With spawners enabled the next state is the right
        /// spawner, so the spawner shot comes from the side opposite the wing just fired.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            mainView.CenterWm.Activate(BossData.TimeFiring);
            mainView.LeftWm.Activate(BossData.TimeFiring);
            if (BossData.FireSpawners > 0)
            {
                mainView.State = new HoberMallowFireRightSpawnerStateFire(BossData);
            }
            else
            {
                HoberMallowHelpers.GoToIdle(mainView, BossData);
            }
        }
    }
    public class HoberMallowCenterRightFire : HoberMallowState
    {
        public HoberMallowCenterRightFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Mirror of HoberMallowCenterLeftFire: center and right fire, then the left spawner state
        /// follows if FireSpawners is above zero.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            mainView.CenterWm.Activate(BossData.TimeFiring);
            mainView.RightWm.Activate(BossData.TimeFiring);
            if (BossData.FireSpawners > 0)
            {
                mainView.State = new HoberMallowFireLeftSpawnerStateFire(BossData);
            }
            else
            {
                HoberMallowHelpers.GoToIdle(mainView, BossData);
            }
        }
    }

    public class HoberMallowFireLeftSpawnerStateFire : HoberMallowFireSpawnerStateBase
    {
        /// <summary>
        /// Left spawner rotation shared by all three radial shots; the right spawner uses -7 to
        /// mirror it.
        /// </summary>
        private const int RadialAngle = 7;
        public HoberMallowFireLeftSpawnerStateFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Fires the left spawner module once, after Action has applied the chosen configurations.
        /// </summary>
        protected override void FireWeaponModule(HoberMallowMainView mainView)
        {
            mainView.LeftSpawnerWm.FireOnce();
        }

        /// <summary>
        /// Three horizontal shots from the same spawner slot, each with its own loadout and a Z
        /// rotation of 7, 10 and 13 degrees taken from HorizontalClusterAngles.
        /// </summary>
        protected override void ConfigureHorizontal(HoberMallowMainView mainView)
        {
            mainView.LeftSpawnerWm.Configure(BossData.LeftSpawnerSlots,
                 BossData.LeftHorizontalTopSpawnerLoadout,
                 Quaternion.Euler(0f, 0f, BossData.HorizontalClusterAngles[0]));
            mainView.LeftSpawnerWm.Configure(BossData.LeftSpawnerSlots, 
                BossData.LeftHorizontalMiddleSpawnerLoadout,
                Quaternion.Euler(0f, 0f, BossData.HorizontalClusterAngles[1]));
            mainView.LeftSpawnerWm.Configure(BossData.LeftSpawnerSlots, 
                BossData.LeftHorizontalBottomSpawnerLoadout,
                Quaternion.Euler(0f, 0f, BossData.HorizontalClusterAngles[2]));
        }

        /// <summary>
        /// The close, middle and far radial shots share one slot and the same 7-degree rotation;
        /// only their loadouts differ.
        /// </summary>
        protected override void ConfigureRadial(HoberMallowMainView mainView)
        {
            mainView.LeftSpawnerWm.Configure(BossData.LeftSpawnerSlots, 
                BossData.LeftRadialCloseSpawnerLoadout,
                Quaternion.Euler(0f, 0f, RadialAngle));
            mainView.LeftSpawnerWm.Configure(BossData.LeftSpawnerSlots, 
                BossData.LeftRadialMiddleSpawnerLoadout,
                Quaternion.Euler(0f, 0f, RadialAngle));
            mainView.LeftSpawnerWm.Configure(BossData.LeftSpawnerSlots, 
                BossData.LeftRadialFarSpawnerLoadout,
                Quaternion.Euler(0f, 0f, RadialAngle));
        }
    }

    public class HoberMallowFireRightSpawnerStateFire : HoberMallowFireSpawnerStateBase
    {
        private const int RadialAngle = -7;
        public HoberMallowFireRightSpawnerStateFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        protected override void FireWeaponModule(HoberMallowMainView mainView)
        {
            mainView.RightSpawnerWm.FireOnce();
        }

        /// <summary>
        /// Uses the negated angles in reverse order, so top gets -13, middle -10 and bottom -7
        /// degrees, mirroring the left spawner.
        /// </summary>
        protected override void ConfigureHorizontal(HoberMallowMainView mainView)
        {
            mainView.RightSpawnerWm.Configure(BossData.RightSpawnerSlots, 
                BossData.RightHorizontalTopSpawnerLoadout,
                Quaternion.Euler(0f, 0f, -BossData.HorizontalClusterAngles[2]));
            mainView.RightSpawnerWm.Configure(BossData.RightSpawnerSlots, 
                BossData.RightHorizontalMiddleSpawnerLoadout,
                Quaternion.Euler(0f, 0f, -BossData.HorizontalClusterAngles[1]));
            mainView.RightSpawnerWm.Configure(BossData.RightSpawnerSlots, 
                BossData.RightHorizontalBottomSpawnerLoadout,
                Quaternion.Euler(0f, 0f, -BossData.HorizontalClusterAngles[0]));
        }

        protected override void ConfigureRadial(HoberMallowMainView mainView)
        {
            mainView.RightSpawnerWm.Configure(BossData.RightSpawnerSlots, 
                BossData.RightRadialCloseSpawnerLoadout,
                Quaternion.Euler(0f, 0f, RadialAngle));
            mainView.RightSpawnerWm.Configure(BossData.RightSpawnerSlots, 
                BossData.RightRadialMiddleSpawnerLoadout,
                Quaternion.Euler(0f, 0f, RadialAngle));
            mainView.RightSpawnerWm.Configure(BossData.RightSpawnerSlots, 
                BossData.RightRadialFarSpawnerLoadout,
                Quaternion.Euler(0f, 0f, RadialAngle));
        }
    }

    /// <summary>
    /// Base for both spawner states. The constructor registers the two configuration steps as
    /// delegates, which bind to the subclass overrides because the methods are abstract.
    /// </summary>
    public abstract class HoberMallowFireSpawnerStateBase : HoberMallowState
    {
        protected delegate void ConfigureSpawner(HoberMallowMainView mainView);
        protected readonly List<ConfigureSpawner> ConfigureSpawnerList = new List<ConfigureSpawner>();
        protected HoberMallowFireSpawnerStateBase(HoberMallowBossData bossData) : base(bossData)
        {
            ConfigureSpawnerList.Add(ConfigureHorizontal);
            ConfigureSpawnerList.Add(ConfigureRadial);
        }
        /// <summary>
        /// FireSpawners sets how many patterns are configured before the single shot. At 0 none are
        /// configured; at 1 only the first entry in the order returned by CollectionHelpers.Shuffle
        /// is used. At 2 or more both are used, since the list holds only two. Example:
        /// FireSpawners = 1 with a shuffled order of [Radial, Horizontal] configures only the
        /// radial shots.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            foreach (var action in CollectionHelpers.Shuffle(ConfigureSpawnerList).Take(BossData.FireSpawners))
            {
                action(mainView);
            }
            FireWeaponModule(mainView);
            HoberMallowHelpers.GoToIdle(mainView, BossData);
        }
        protected abstract void FireWeaponModule(HoberMallowMainView mainView);
        protected abstract void ConfigureHorizontal(HoberMallowMainView mainView);
        protected abstract void ConfigureRadial(HoberMallowMainView mainView);
    }

    public class HoberMallowIdle : HoberMallowState
    {
        public HoberMallowIdle(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Does nothing until mainView.CanFire is true. SimultaneousFiring 1 hands over to
        /// GoToRandomMainSingleState and 2 to GoToRandomMainDoubleState. Any other value leaves the
        /// state unchanged.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            if (!mainView.CanFire) { return; }
            if (BossData.SimultaneousFiring == 1) { HoberMallowHelpers.GoToRandomMainSingleState(mainView: mainView, bossData: BossData); }
            else if (BossData.SimultaneousFiring == 2) { HoberMallowHelpers.GoToRandomMainDoubleState(mainView: mainView, bossData: BossData); }
        }
    }

    public class HoberMallowLeftFire : HoberMallowState
    {
        public HoberMallowLeftFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Fires the left module. When FireSpawners is above zero, mainView.State ends as the right
        /// spawner state, on the opposite side.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            mainView.LeftWm.Activate(BossData.TimeFiring);
            HoberMallowHelpers.GoToIdle(mainView, BossData);
            
            if (BossData.FireSpawners > 0)
            {
                mainView.State = new HoberMallowFireRightSpawnerStateFire(BossData);
            }
            else
            {
                HoberMallowHelpers.GoToIdle(mainView, BossData);
            }
        }
    }

    public class HoberMallowLeftRightFire : HoberMallowState
    {
        public HoberMallowLeftRightFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Fires left and right together. It never moves to a spawner state, whatever FireSpawners
        /// holds.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            mainView.LeftWm.Activate(BossData.TimeFiring);
            mainView.RightWm.Activate(BossData.TimeFiring);
            if (BossData.FireSpawners > 0)
            {
                HoberMallowHelpers.GoToIdle(mainView, BossData);
            }
            else
            {
                HoberMallowHelpers.GoToIdle(mainView, BossData);
            }
        }
    }

    public class HoberMallowRightFire : HoberMallowState
    {
        public HoberMallowRightFire(HoberMallowBossData bossData) : base(bossData)
        {
        }

        /// <summary>
        /// Mirror of HoberMallowLeftFire: fires the right module, then mainView.State ends as the
        /// left spawner state when FireSpawners is above zero.
        /// </summary>
        public override void Action(HoberMallowMainView mainView)
        {
            mainView.RightWm.Activate(BossData.TimeFiring);
            HoberMallowHelpers.GoToIdle(mainView, BossData);
            if (BossData.FireSpawners > 0)
            {
                mainView.State = new HoberMallowFireLeftSpawnerStateFire(BossData);
            }
            else
            {
                HoberMallowHelpers.GoToIdle(mainView, BossData);
            }
        }
    }
}
