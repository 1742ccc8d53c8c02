/*
 * Sets up dependency injection for the level scene and starts it. MapBindings registers
 * singletons, the one-shot initializer command, view-to-mediator pairs and a static collision
 * signal whose events are forwarded to CollisionHandlerDispatcher. Launch then binds the level
 * configuration and dispatches InitializerSignal, which runs LevelsInitializerCommand; in test
 * mode the dispatch waits 0.1 seconds on a coroutine.
 */
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.MainData;
using Assets.Scripts.Scenes.Levels.Commands;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Mediators;
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using strange.extensions.signal.impl;
using System.Collections;
using UnityEngine;
using Assets.Scripts.System.Controllers;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.Scenes.Levels
{
    public class LevelsContext : MainDataContext
    {
        private CollisionHandlerDispatcher _collisionHandler;

        public LevelsContext()
            : base(true)
        {
        }

        public override void Launch()
        {
            base.Launch();
            // Binds LevelConfiguration before InitializerSignal is dispatched, so anything
            // resolved during initialization can inject it.
            LevelParams.InitLevelConfiguration(InjectionBinder);
            var signal = InjectionBinder.GetInstance<InitializerSignal>();

            if (IsTest)
            {
                StartCoroutine(WaitAndStart(signal));
            }
            else
            {
                StartInternal(signal);
            }
        }

        private IEnumerator WaitAndStart(InitializerSignal initializerSignal)
        {
            yield return new WaitForSeconds(0.1f);
            StartInternal(initializerSignal);
        }

        private void StartInternal(InitializerSignal signal)
        {
            signal.Dispatch();
        }

        public override void MapBindings()
        {
            base.MapBindings();

            MissingCrossBindings();
            Classes();
            SingletonSignals();
            Commands();
            Mediators();
            OtherInitialConfigurations();
        }

        private void MissingCrossBindings()
        {
            // Once removes the command binding after its first dispatch, so the initializer runs a
            // single time.
            CommandBinder.Bind<InitializerSignal>().To<LevelsInitializerCommand>().Once();

            // Each of these controllers becomes one shared instance within this context.
            InjectionBinder.Bind<GameObjectController>().ToSingleton();
            InjectionBinder.Bind<WaveController>().ToSingleton();
            InjectionBinder.Bind<LevelStateController>().ToSingleton();
            InjectionBinder.Bind<SpawnController>().ToSingleton();
        }

        private void OtherInitialConfigurations()
        {
            // CollisionSignal is static, so a fresh signal is created on each mapping and
            // listeners left from an earlier context are dropped; the remove-then-add keeps
            // OnViewCollided registered only once.
            CollisionAwareView.CollisionSignal = new Signal<View, GameObject, CollisionType>();
            CollisionAwareView.CollisionSignal.RemoveListener(OnViewCollided);
            CollisionAwareView.CollisionSignal.AddListener(OnViewCollided);
        }

        private void OnViewCollided(View arg1, GameObject arg2, CollisionType type)
        {
            // Resolved on the first collision and cached for later ones.
            if (_collisionHandler == null)
                _collisionHandler = InjectionBinder.GetInstance<CollisionHandlerDispatcher>();

            _collisionHandler.Handle(arg1, arg2, type);
        }

        private void Classes()
        {
            // Binds this context instance itself as ContextViewBase so it can be injected.
            InjectionBinder.Bind<ContextViewBase>().ToValue(this).ToSingleton();

            Loaders();
            Managers();
        }

        private void Loaders()
        {
            InjectionBinder.Bind<System.Models.StartingClass>().ToSingleton();
        }

        private void Managers()
        {
            InjectCollectionOfType<IGameObjectCreator, GameObjectCreatorCollection>("GOCreatorInjection");
            InjectCollectionOfType<IGameObjectConfigurator, GameObjectConfiguratorCollection>("GOConfigInjection");
        }

        private void SingletonSignals()
        {
            InjectionBinder.Bind<CollisionSignal>().ToSingleton();
        }

        private void Commands()
        {
        }

        private void Mediators()
        {
            // Each view type gets its mediator created when the view registers with the context.
            MediationBinder.Bind<HUDView>().To<HUDMediator>();
            MediationBinder.Bind<Views.SpacecraftAnimationView>().To<MultiSpacecraftMediator>();
            Modules();
        }

        private void Modules()
        {
            MediationBinder.Bind<PlayerWeaponsModuleView>().To<PlayerWeaponsModuleMediator>();
        }
    }
}
