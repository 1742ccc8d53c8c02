/*
 * Builds the game's shared dependency graph. On its first mapping it binds the initializer
 * command, registers storage, controllers, configurators, signals, view models and services
 * (mostly as cross-context singletons), and then dispatches the initializer signal. A static flag
 * shared by all instances makes that work happen once. Every instance still points the global
 * proxy container at its own binder. When the scene lacks an audio view, main camera or message
 * box, a prefab or new instance stands in, and the audio substitution flags the context as a test.
 */
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.IOToolkit.Storage;
using Assets.Scripts.Scenes.Components.MainData.Commands;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.MissionRewards.ViewModels;
using Assets.Scripts.Scenes.Options.ViewModels;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.System.Analytics;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Components;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Integration.Gamejolt;
using Assets.Scripts.System.Integration.Steam;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Milestones.Reporter;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.Storage;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.MainData
{
    public class MainDataContext : ContextViewBase
    {
        /// <summary>
        /// Scene-assigned audio view. When left null, Classes loads the Utilities/Audio prefab
        /// instead and sets IsTest.
        /// </summary>
        public AudioServiceView Audio;
        /// <summary>
        /// Scene-assigned message box. When null, Classes binds a newly constructed MessageBoxView
        /// instead.
        /// </summary>
        public MessageBoxView MessageBox;

        /// <summary>
        /// When true, MapBindings makes this context's binder the global
        /// InjectionProxyContainer.CurrentContainer, even on a pass that skips all other bindings.
        /// </summary>
        private readonly bool _replaceInjectionContainer;
        /// <summary>
        /// Static, so it is shared by every instance. Once one context completes MapBindings, later
        /// contexts skip all bindings and the initializer dispatch.
        /// </summary>
        private static bool _initialized;

        /// <summary>
        /// Defaults to replacing the global container. Pass false to leave whichever binder is
        /// currently registered there.
        /// </summary>
        public MainDataContext(bool replaceInjectionContainer=true)
        {
            _replaceInjectionContainer = replaceInjectionContainer;
        }

        /// <summary>
        /// Classes sets this to true only when no Audio view was assigned and the fallback prefab
        /// had to be loaded.
        /// </summary>
        public bool IsTest { get; set; }
        /// <summary>
        /// Calls Launch, then resolves and dispatches InitializerSignal, which the binding made in
        /// Commands routes to MainDataInitializerCommand. The signal is unbound afterwards, so it
        /// cannot be resolved through this binder again.
        /// </summary>
        public void LaunchInternal()
        {
            Launch();
            var initializer = InjectionBinder.GetInstance<InitializerSignal>();
            initializer.Dispatch();
            InjectionBinder.Unbind<InitializerSignal>();
        }

        public override void MapBindings()
        {
            // This runs before the _initialized check, so a second context still redirects proxies
            // to its own binder even though it returns without binding anything.
            if (_replaceInjectionContainer)
                InjectionProxyContainer.CurrentContainer = InjectionBinder;

            if (_initialized)
                return;

            // Order matters here. The command binding must exist before LaunchInternal dispatches
            // the signal, and Classes and Proxies run first so the initializer command can resolve
            // what they register.
            Commands();
            Classes();
            Proxies();
            LaunchInternal();

            // The flag is set only after a full pass. If any step throws, it stays false and the
            // next context repeats the whole mapping.
            _initialized = true;
        }

        /// <summary>
        /// Binds shared InjectionProxy wrappers for four types. Only the wrappers are registered
        /// here; the wrapped types are not bound in this method.
        /// </summary>
        private void Proxies()
        {
            InjectionBinder.Bind<InjectionProxy<LevelStateController>>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<InjectionProxy<SpawnController>>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<InjectionProxy<WaveController>>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<InjectionProxy<LevelConfiguration>>()
                .ToSingleton().CrossContext();
        }

        /// <summary>
        /// Registers everything except commands and proxies. It also substitutes the audio view,
        /// main camera and message box when the scene lacks them, before IAudioService and
        /// IMessageBoxService are bound.
        /// </summary>
        private void Classes()
        {
            // These five storage bindings omit ToSingleton, so each injection receives its own new
            // instance rather than a shared one.
            InjectionBinder.Bind<IFileSystemService>().To<FileSystemService>();
            InjectionBinder.Bind<IStorage>().To<JsonStorage>();
            InjectionBinder.Bind<ICryptoStorage>().To<CryptoJsonStorage>();
            InjectionBinder.Bind<IDataStorage<Weapon[]>>().To<WeaponStorage>();
            InjectionBinder.Bind<IDataStorage<Spacecraft[]>>()
                .To<SpacecraftStorage>();

            // From here on, bindings are cross-context singletons: one instance is created on
            // first resolution and shared with every child context.
            InjectionBinder.Bind<GlobalMetricsDatabaseStorage>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<RunMetricsDatabaseStorage>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<GameInitializer>().ToSingleton().CrossContext();
            InjectionBinder.Bind<TimeController>().ToSingleton().CrossContext();
            InjectionBinder.Bind<WeaponController>().ToSingleton().CrossContext();
            InjectionBinder.Bind<SpacecraftController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<WaveGenerator>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<LevelController>().ToSingleton().CrossContext();
            InjectionBinder.Bind<StatisticsController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<PerkController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<ConsumableController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<AchievementController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<MissionController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<CartdridgeController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<EnemyPointsController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<PlayerController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<MetadataController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<MetricsController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<InputRemapController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<AudioController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<LanguageController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<OptionsController>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<LevelComponentCollection>()
                .ToSingleton().CrossContext();

            InjectionBinder.Bind<MessageBoxMilestoneReporter>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<AnalyticsMilestoneReporter>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<GameJoltMilestoneReporter>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<SteamMilestoneReporter>()
                .ToSingleton().CrossContext();
            // The composite receives factory lambdas rather than instances. The message box and
            // analytics reporters are therefore resolved from the binder when the composite
            // invokes them, not while registration is still under way. The debug reporter is
            // constructed anew on each invocation of its lambda.
            InjectionBinder.Bind<IMilestoneReporter>()
                .To(new MilestoneUnlockComposite(
                    () =>
                        InjectionBinder
                            .GetInstance<MessageBoxMilestoneReporter>(),
                    () =>
                        InjectionBinder
                            .GetInstance<AnalyticsMilestoneReporter>(),
                    () => new DebugAchievementReporter()))
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<WeaponWeightData>().ToSingleton().CrossContext();
            InjectionBinder.Bind<PerkEventDispatcher>().ToSingleton().CrossContext();
            InjectionBinder.Bind<PerkContainer>().ToSingleton().CrossContext();

            // Each call pairs an element interface with the collection type that gathers its
            // implementations under the given name, through the InjectCollectionOfType extension
            // on this context.
            this.InjectCollectionOfType<ILevelComponent,
                LevelComponentCollection>("LevelComponent");
            this.InjectCollectionOfType<IAchievement,
                AchievementCollection>("Achievements");
            this.InjectCollectionOfType<IMission,
                MissionCollection>("Missions");
            this.InjectCollectionOfType<IPerk,
                PerkCollection>("Perks");
            this.InjectCollectionOfType<IConsumable,
                ConsumableCollection>("Consumables");

            this
                .InjectCollectionOfType<ICollisionHandler,
                    CollisionHandlerFactoryCollection>("CollisionInjection");

            this.InjectCollectionOfType<IEnemyTypeConfigurator,
                EnemyTypeConfiguratorFactoryCollection>(
                "EnemyTypeConfigurator");
            this.InjectCollectionOfType<IFormationFactory,
                FormationCollection>("FormationFactories");

            InjectionBinder.Bind<BehaviourConfigurationContainer>()
                .ToSingleton().CrossContext();
            // The generic configurator bindings are keyed by behaviour data type. A request for
            // IEnemyBehaviourConfigurator<Path> yields NavigationModuleConfigurator, and each
            // closed type below maps the same way.
            InjectionBinder
                .Bind<IEnemyBehaviourConfigurator<Path>>()
                .To<NavigationModuleConfigurator>().ToSingleton()
                .CrossContext();
            InjectionBinder
                .Bind<IEnemyBehaviourConfigurator<TurretBehaviour>>()
                .To<TurretBehaviourConfigurator>().ToSingleton()
                .CrossContext();
            InjectionBinder
                .Bind<IEnemyBehaviourConfigurator<SpacecraftWeapon[]>>()
                .To<WeaponModuleConfigurator>().ToSingleton()
                .CrossContext();
            InjectionBinder
                .Bind<IEnemyBehaviourConfigurator<AttractionBehaviour>>()
                .To<AttractionBehaviourConfigurator>().ToSingleton()
                .CrossContext();
            InjectionBinder
                .Bind<IEnemyBehaviourConfigurator<DamageOnContactBehaviour>>()
                .To<DamageOnContactBehaviourConfigurator>().ToSingleton()
                .CrossContext();

            // The rotation and carrier configurators are bound to their own concrete types, so
            // consumers must request the concrete class rather than the generic interface.
            InjectionBinder
                .Bind<SweepingRotationBehaviourConfigurator>()
                .To<SweepingRotationBehaviourConfigurator>().ToSingleton()
                .CrossContext();
            InjectionBinder
                .Bind<LookAtRotationBehaviourConfigurator>()
                .To<LookAtRotationBehaviourConfigurator>().ToSingleton()
                .CrossContext();
            InjectionBinder
                .Bind<LinearRotatingBehaviourConfigurator>()
                .To<LinearRotatingBehaviourConfigurator>().ToSingleton()
                .CrossContext();


            InjectionBinder
                .Bind<TimedCarrierBehaviourConfigurator>()
                .To<TimedCarrierBehaviourConfigurator>().ToSingleton()
                .CrossContext();
            InjectionBinder
                .Bind<ExplodingCarrierBehaviourConfigurator>()
                .To<ExplodingCarrierBehaviourConfigurator>().ToSingleton()
                .CrossContext();

            InjectionBinder.Bind<ProjectilePatternFactory>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<CollisionHandlerDispatcher>()
                .ToSingleton().CrossContext();
            // These signals are singletons across contexts, so every component that injects one
            // gets the same instance, and a dispatch reaches listeners added anywhere.
            InjectionBinder.Bind<SpacecraftTookDamageSignal>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<EnemyTookDamageSignal>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<PlayerTookDamageSignal>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<PlayerDiedSignal>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<DestroySpacecraftSignal>()
                .ToSingleton().CrossContext();
            // PcInputManager is the one IInputManager implementation bound, and it is shared
            // across contexts.
            InjectionBinder.Bind<IInputManager>()
                .To<PcInputManager>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<PlayerCreatedSignal>()
                .ToSingleton().CrossContext();

            InjectionBinder.Bind<SelectionViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<LevelManagerViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<ConsumableViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<PerkSelectionViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<MainMenuViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<SpacecraftMapper>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<MerchantViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<LevelEndViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<RewardViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<OptionsViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetFeatureViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetProgressViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetBossViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetSpacecraftsViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetOverviewViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetAchievementViewModel>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<StellarNetMissionViewModel>()
                .ToSingleton().CrossContext();

            InjectionBinder.Bind<SpacecraftModuleFactory>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<WeaponsModuleFactory>()
                .ToSingleton().CrossContext();
            InjectionBinder.Bind<NavigationModuleFactory>()
                .ToSingleton().CrossContext();
            // Bound with ToValue, so the composite and its three analytics backends are
            // constructed during this mapping pass, not on first injection.
            InjectionBinder.Bind<IAnalyticsService>().ToValue(new AnalyticsComposite(
                new UnityAnalytics(),
                new GameAnalytics("GAME_KEY_1_PLACEHOLDER",
                    "SECRET_KEY_1_PLACEHOLDER"),
                new GameAnalytics("GAME_KEY_2_PLACEHOLDER",
                    "SECRET_KEY_2_PLACEHOLDER")))
                .ToSingleton().CrossContext();

            // Local copies mean the fallbacks below change only the bound value, never the Audio
            // or MessageBox fields.
            var audio = Audio;
            var messageBox = MessageBox;
            if (audio == null)
            {
                // Fallback when no audio view was assigned: instantiate the prefab, attach it
                // under this context's object, take its AudioServiceView and flag the run as a
                // test.
                var audioTest =
                    (GameObject) Instantiate(
                        Resources.Load("Utilities/Audio"));
                audioTest.name = "AUDIO_TEST";
                audioTest.AddParent(gameObject);

                audio = audioTest.GetComponent<AudioServiceView>();
                IsTest = true;
            }


            // A camera is created only if none is found. Tagging it MainCamera lets later
            // Camera.main lookups return it.
            if (Camera.main == null)
            {
                var camera =
                    (GameObject) Instantiate(
                        Resources.Load("Utilities/Main Camera"));
                camera.tag = "MainCamera";
                camera.name = "MAIN_CAMERA_TEST";
                camera.AddParent(gameObject);
            }

            // Binds the chosen audio view instance (scene-assigned or fallback), so this binding
            // must come after the fallback block.
            InjectionBinder.Bind<IAudioService>().To(audio)
                .ToSingleton().CrossContext();

            if (messageBox == null)
                messageBox = new MessageBoxView();

            InjectionBinder.Bind<IMessageBoxService>().To(messageBox)
                .ToSingleton().CrossContext();

            // The path factory binding runs last, after all other registrations in this method.
            WaveGenerationBindings();
        }

        private void WaveGenerationBindings()
        {
            InjectionBinder.Bind<PathFactory>()
                .ToSingleton().CrossContext();
        }

        /// <summary>
        /// Once() drops this command mapping after its first execution, so InitializerSignal runs
        /// MainDataInitializerCommand a single time.
        /// </summary>
        private void Commands()
        {
            CommandBinder.Bind<InitializerSignal>()
                .To<MainDataInitializerCommand>().Once();
        }
    }
}
