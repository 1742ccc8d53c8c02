/*
 * Defines a minimal ScoreContext to check how ContextViewBase starts. Its bindings are mapped, its
 * initializer command runs once, and a view created before the first step is still injected and
 * mediated. The Score singleton is shared by the command, the view and the mediator, and the
 * mediator ties Score.Changed to the view's Refresh. The constructor and Dispose reset the engine
 * and the cross-context store, so no test inherits state.
 */
using System;
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.IOToolkit.Mediators;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Models;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Contexts
{
    public class ContextViewBaseTests : IDisposable
    {
        public class Score
        {
            public int InitializerRuns;
            public readonly EmptyIoSignal Changed = new EmptyIoSignal();
        }

        public class InitializeScoreCommand : Command
        {
            [Inject]
            public Score Score { get; set; }

            public override void Execute()
            {
                Score.InitializerRuns++;
            }
        }

        public class ScoreView : View
        {
            public int Refreshes;

            [Inject]
            public Score Score { get; set; }

            public void Refresh()
            {
                Refreshes++;
            }
        }

        public class ScoreMediator : MediatorBase
        {
            [Inject]
            public ScoreView View { get; set; }

            [Inject]
            public Score Score { get; set; }

            public override void OnRegister()
            {
                SignalController.WithSignal(Score.Changed, View.Refresh);
            }
        }

        public class ScoreContext : ContextViewBase
        {
            public override void MapBindings()
            {
                InjectionBinder.Bind<Score>().ToSingleton();
                // Once limits the command to the first dispatch; the test dispatches again and
                // still expects one run.
                CommandBinder.Bind<InitializerSignal>().To<InitializeScoreCommand>().Once();
                MediationBinder.Bind<ScoreView>().To<ScoreMediator>();
            }

            public override void Launch()
            {
                // Dispatches the initializer signal that MapBindings tied to the command.
                InjectionBinder.GetInstance<InitializerSignal>().Dispatch();
            }
        }

        public ContextViewBaseTests()
        {
            Engine.Reset();
            Engine.RethrowExceptions = true;
            CrossContextStore.Reset();
        }

        public void Dispose()
        {
            Engine.Reset();
            CrossContextStore.Reset();
        }

        [Fact]
        public void StartedContextMapsRunsItsInitializerOnceAndMediatesAViewThatWokeEarly()
        {
            var root = new GameObject("Context");
            var context = root.AddComponent<ScoreContext>();
            var hud = new GameObject("Hud");
            hud.transform.parent = root.transform;
            var view = hud.AddComponent<ScoreView>();

            // A single step must be enough to start the context and mediate the view already under
            // it.
            Engine.Step();

            var score = context.InjectionBinder.GetInstance<Score>();
            Assert.Same(context, ContextManager.Instance.CurrentContext);
            Assert.Same(score, view.Score);
            Assert.Equal(1, score.InitializerRuns);

            context.InjectionBinder.GetInstance<InitializerSignal>().Dispatch();
            score.Changed.Dispatch();
            Assert.Equal(1, score.InitializerRuns);
            Assert.Equal(1, view.Refreshes);

            // Once the view is destroyed and a step has run, the next dispatch no longer refreshes
            // it.
            UnityEngine.Object.Destroy(hud);
            Engine.Step();
            score.Changed.Dispatch();
            Assert.Equal(1, view.Refreshes);
        }
    }
}
