/*
 * Shows the level map graph from the level controller as a scrollable set of clickable level
 * pointers and connecting lines. By default it reveals only completed levels and their neighbours;
 * a perk can show the whole graph. Start takes the graph and the mainline endpoints from
 * LevelManagerViewModel, draws each completed point's connections, and binds to IsGraphViewFocused
 * so the view activates once it gains focus. A pointer click goes through the static Next, which
 * uses the single stored instance to start the level and redraws merchant levels in place.
 * Selecting a pointer fills the stat bars and the title, and each frame the content eases toward
 * it. Escape toggles the main-menu popup, which calls back into DismissPopup or GoToMainMenu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam;
using Assets.Scripts.Unity.Helpers;

using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.UI;
using Component = UnityEngine.Component;
using GameObject = UnityEngine.GameObject;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class LevelGenerationView : AutoObjectSelectionViewBase
    {
	    [Inject]
	    public LevelManagerViewModel LevelManagerViewModel { get; set; }

	    [Inject]
	    public SelectionViewModel SelectionViewModel { get; set; }

        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }
        
        /// <summary>
        /// Found under MainMenuPopUp in Start and used by HandleEscape and DismissPopup to show and
        /// hide the popup.
        /// </summary>
        private MainMenuPopUpView _mainMenuPopUpView;
        public GameObject Text;
        public GameObject ShowButton;
        public GameObject Map;
	    public GameObject MainMenuPopUp;
	    public GameObject Canvas;

        public GameObject ForegroundImage;

	    public GraphBackgroundController Background;
        public GameObject Title;
        public PropertyValueBarView LevelProperty;
        public PropertyValueBarView MerchantProperty;
        public PropertyValueBarView UnlockProperty;

        public PropertyValueBarView BossProperty;
        public Animator StatsAnimator;
	    /// <summary>
	    /// This static field hides the inherited gameObject and is set in Start, so the default
	    /// parent in Link, CreateObj and the debug drawing is the object of the most recently
	    /// started instance.
	    /// </summary>
	    private static GameObject gameObject;

	    /// <summary>
	    /// Previous level, captured in Start; when at least one level is completed, its pointer
	    /// becomes the first scroll target.
	    /// </summary>
	    private GraphPoint<LevelDetails> _lastLevel;

	    /// <summary>
	    /// Mainline endpoints from the generator. The start pointer is always drawn, and the two
	    /// levels set the range of the level bar.
	    /// </summary>
	    private GraphPoint<LevelDetails> _start;
	    private GraphPoint<LevelDetails> _end;

	    private Graph<LevelDetails> _graph;
	    private List<GraphLine<LevelDetails>> _mainLine;
	    private List<GraphPoint<LevelDetails>> _mainLinePoints;
	    /// <summary>
	    /// Every point that already has a spawned pointer. CreateObj checks it to avoid spawning
	    /// twice, ShowGraph skips its entries, and Activated picks open buttons from it.
	    /// </summary>
	    private readonly List<GraphPoint<LevelDetails>> _graphButtons = new List<GraphPoint<LevelDetails>>();
	    private List<GraphPoint<LevelDetails>> _path = new List<GraphPoint<LevelDetails>>();
	    /// <summary>
	    /// Set in Start; the static Next depends on it, so Start must have run before any pointer
	    /// is clicked.
	    /// </summary>
	    private static LevelGenerationView _instance;
	    private const int mainlineMinSize = 100;
	    private const int mainlineMaxSize = 200;

	    private const int subgraphsMinSize = 100;
	    private const int subgraphsMaxSize = 200;
		private static int Ram = 0;
	    private int mainLineCount;
	    private GameObject _showGraphGo;
        private RectTransform _selfTransform;
        private ScrollRect _scrollRect;
	    /// <summary>
	    /// Keeps the focus binding and the delayed coroutine from activating the view twice;
	    /// Deactivated clears it.
	    /// </summary>
	    private bool _activated;
	    /// <summary>
	    /// Set by Next when a merchant level starts. Activated then logs the end of that level, and
	    /// GoToMainMenu switches back to menu music.
	    /// </summary>
	    private bool _merchant = false;
	    /// <summary>
	    /// The rect that MoveToTarget eases toward; it is set on selection, or in Start from the
	    /// previous level.
	    /// </summary>
	    private RectTransform _targetTransform;

	    private static int nrOfBosses = 1;
	    private static int sgc = 1;
	    private static int sgp = 1;


	    public LevelGenerationView()
	    {
		    TriggerBackEventIfNotForeground = true;
	    }

	    /// <summary>
	    /// Jumps at once to the offset that MoveToTarget approaches gradually: own position minus
	    /// target position, both in scroll-rect local space.
	    /// </summary>
	    public void CenterToItem(Vector2 position)
	    {
		    _selfTransform.anchoredPosition = (Vector2) _scrollRect.transform.InverseTransformPoint(_selfTransform.position) -
		                                      (Vector2) _scrollRect.transform.InverseTransformPoint(position);
	    }

		protected override void Start ()
		{
			_mainMenuPopUpView = MainMenuPopUp.GetComponentInChildren<MainMenuPopUpView>();
			gameObject = base.gameObject;
			
			_selfTransform = gameObject.GetComponentInParent<RectTransform>();
			_scrollRect = gameObject.GetComponentInParent<ScrollRect>();

			_lastLevel = LevelManagerViewModel.PreviousLevel;

			_instance = this;
			gameObject = base.gameObject;
			
			
			_graph = new Graph<LevelDetails>();

            // Initialize has to run before the controller's Map, mainline and endpoints are read
            // below.
            LevelManagerViewModel.Initialize();
            
			_graph = LevelManagerViewModel.LevelController.Map;

		    Background.Initialize(_graph, LevelManagerViewModel.LevelController.NrOfBosses);
            
		    LevelManagerViewModel.AddNames(_graph);

            _mainLine = LevelManagerViewModel.LevelController.GraphGenerator.Mainline;
			_mainLinePoints = LevelManagerViewModel.LevelController.GraphGenerator.MainlinePoints;

			_start = LevelManagerViewModel.LevelController.GraphGenerator.MlStart;
			_end = LevelManagerViewModel.LevelController.GraphGenerator.MlEnd;

			// The start point is drawn first so that it has a pointer even when no level is
			// completed.
			_start.GameObject = CreateObj(_start, null);

		    // The bar spans the start level up to one past the end level; for example, start 1 and
		    // end 10 give 1 to 11.
		    LevelProperty.PropertyData = new PropertyMetadataValue
		    {
		        Min = (float) _start.Level,
		        Max = (float) _end.Level + 1
                
            };

		    // One 0 to 1 range is shared by the three probability bars.
		    var propertyMetadataValue = new PropertyMetadataValue
		    {
		        Min = 0,
		        Max = 1
		    };

            UnlockProperty.PropertyData = propertyMetadataValue;
            MerchantProperty.PropertyData = propertyMetadataValue;
		    BossProperty.PropertyData = propertyMetadataValue;
		    
			// Each completed level draws its lines and the pointers of its neighbours, so the
			// visible map is the completed levels plus every point adjacent to them.
			foreach (var point in LevelManagerViewModel.LevelController.CompletedLevels)
			{
				DrawPoint(point);
			}
			
			
			// The initial scroll target is set only after a completed level; otherwise there is no
			// target and MoveToTarget does nothing.
			if (LevelManagerViewModel.LevelController.CompletedLevels.Count != 0 && _lastLevel != null)
			{
				_targetTransform = _lastLevel.GameObject.GetComponent<RectTransform>();
			} 

            // Diagnostic counts written into the Text object, derived from the graph size and the
            // static boss count.
            Text.GetComponent<Text>().text =
                $"MLC:\t{mainLineCount}\nOther:\t{_graph.Count() - mainLineCount - nrOfBosses + 1}\nNrOfBosses|Merchanges:\t{nrOfBosses}\nActualLevels:\t{_graph.Count() - nrOfBosses * 2}";
            // When focus turns on and the view is not yet active, activation is started after a
            // delay instead of at once.
            Binder.Bind<LevelManagerViewModel>(LevelManagerViewModel, nameof(LevelManagerViewModel.IsGraphViewFocused),
                vm =>
                {
                    if (_activated) return;
                    if(vm.IsGraphViewFocused)
                        StartCoroutine(ManuallyActivate());
                });
		    base.Start();
		}

	    /// <summary>
	    /// Waits 1.5 seconds, then checks _activated again, because the base class may have
	    /// activated the view during the wait.
	    /// </summary>
	    private IEnumerator ManuallyActivate()
	    {
		    yield return new WaitForSeconds(1.5f);
		    if (_activated)
			    yield break;
		    Activated();
	    }

	    protected override void Activated()
	    {
		    if (_merchant)
		    {
			    Log.Instance.LevelEnd(SelectionViewModel.LevelController.CompletedLevels.Last().Item);
		    }
		_activated = true;
		    base.Activated();

		    // Open points are uncompleted pointers with enabled buttons; the disabled pointers
		    // added by ShowGraph are excluded, so they never get auto-selected.
		    var openPoints = _graphButtons.Where(b => !b.Item.Completed && b.GameObject.GetComponent<Button>().enabled).ToList();
		    ConfigureAutoSelect(openPoints.Select(b => b.GameObject).ToArray());

		    var graphPoint = _start;
		    var previousLevel = LevelManagerViewModel.PreviousLevel;
		    // The default focus is the start point. After a completed previous level, focus goes
		    // to its first uncompleted neighbour, else the first open point. If both are missing,
		    // the first selectable object is used.
		    if (previousLevel != null && previousLevel.Item.Completed)
		    {
			    graphPoint = LevelManagerViewModel.PreviousLevel.GetConnectedPoints().FirstOrDefault(p => !p.Item.Completed)
				    ?? openPoints.FirstOrDefault();
		    }
		    
		    
		    if (graphPoint == null)
		    {
			    EventSystem.SetSelectedGameObject(SelectableObjects.FirstOrDefault());
		    }
		    else
		    {
			    EventSystem.SetSelectedGameObject(graphPoint.GameObject);
		    }

		    // The perk reveals all remaining points after the normal setup.
		    if (LevelManagerViewModel.PerkContainer.ShowGraph)
		    {
			    ShowGraph();
		    }
	    }

	    /// <summary>
	    /// Clearing _activated lets the focus binding trigger activation again the next time the
	    /// view gains focus.
	    /// </summary>
	    protected override void Deactivated()
	    {
		    base.Deactivated();
        _activated = false;
		    ClearAutoSelect();
	    }

	    private void ShowMainLine()
        {
        }

        /// <summary>
        /// Draws every point's lines and neighbours under a fresh container and can show each icon
        /// too.
        /// </summary>
        private void DrawGraphDebug (bool showIcon)
        {
            _showGraphGo = new GameObject();
            _showGraphGo.AddUiToParent(gameObject);
            _showGraphGo.transform.localPosition = new Vector3();

            for (int i = 0; i < _graph.NrOfPoints; i++)
            {
                DrawPoint(_graph[i], _showGraphGo);
                if (showIcon) _graph[i].GameObject.GetComponent<LevelPointerView>().ShowIcon();
            }

            ShowMainLine ();
        }

        /// <summary>
        /// Creates pointers (without lines) for every point that doesn't have one yet, under a
        /// fresh container, and disables their buttons so they are visible but not clickable.
        /// </summary>
        private void ShowGraph()
        {
            _showGraphGo = new GameObject();
            _showGraphGo.AddUiToParent(gameObject);
            _showGraphGo.transform.localPosition = new Vector3();
            // A snapshot is needed because Except runs lazily and CreateObj adds to _graphButtons
            // during the loop, which would break enumeration of the live list.
            var activatedPoints = _graphButtons.ToList();
            
            foreach (var graphPoint in _graph.Except(activatedPoints))
            {
              
                CreateObj(graphPoint, _showGraphGo);
                graphPoint.GameObject.GetComponent<Button>().enabled = false;
            }
            
        }

        

        /// <summary>
        /// Draws each connection line of p and the pointer at its other end, but not p's own
        /// pointer. Existing lines and pointers are reused, so calling it again adds nothing.
        /// </summary>
        public void DrawPoint (GraphPoint<LevelDetails> p, GameObject parent = null)
        {
            foreach (var line in p.Connections)
            {
                line.GameObject = Link(line, parent);
	            CreateObj(line.PointA == p ? line.PointB : line.PointA, parent);
            }
        }

        /// <summary>
        /// An existing line object is returned as is. Otherwise SpawnController creates one, and it
        /// is read back from the line. Parent defaults to this view's object.
        /// </summary>
        public GameObject Link (GraphLine<LevelDetails> l, GameObject parent = null)
        {
	        parent = parent ?? gameObject;
	        if (l.GameObject != null)
		        return l.GameObject;
	        
	        LevelManagerViewModel.SpawnController.CreateGraphLine(l, parent);

	        return l.GameObject;

        }

        /// <summary>
        /// Matches the point by reference in _graphButtons and spawns it only once, labelled with
        /// its level number. The icon is applied on every call while the perk is active, including
        /// for existing pointers.
        /// </summary>
        public GameObject CreateObj(GraphPoint<LevelDetails> point, GameObject parent = null)
        {
	        var graphPoint = _graphButtons.FirstOrDefault(p => p == point);
	        if (graphPoint == null)
	        {
		        parent = parent ?? gameObject;
		        LevelManagerViewModel.SpawnController.CreateLevelPointer(point, parent);


		        _graphButtons.Add(point);

		        point.GameObject.GetComponentInChildren<Text>().text = point.Level.ToString();
				graphPoint = point;
	        }
	        
			if (LevelManagerViewModel.PerkContainer.ShowLevelType)
			{
				point.GameObject.GetComponent<LevelPointerView>().ShowIcon();
            }

	        return graphPoint.GameObject;
        }

		/// <summary>
		/// Ignored unless the graph view is focused. Otherwise it plays the start sound, starts the
		/// level, and records whether it was a merchant.
		/// </summary>
		public static void Next(GraphPoint<LevelDetails> point)
		{
			if (!_instance.LevelManagerViewModel.IsGraphViewFocused)
				return;
			_instance.AudioService.PlayUiSound(UiSound.StartGame);
			_instance.LevelManagerViewModel.StartLevel(point);
			
			if (point.Item.LevelType == LevelType.Merchant)
			{
				_instance._merchant = true;
				_instance.HandleMerchant(point);
			} 
			else
				_instance._merchant = false;
		}

		/// <summary>
		/// The pointer is destroyed and removed from _graphButtons first so that CreateObj below
		/// spawns a new one instead of returning the destroyed object. Neighbours are re-enabled,
		/// and the point's lines, neighbours and pointer are redrawn.
		/// </summary>
		private void HandleMerchant(GraphPoint<LevelDetails> point)
		{
			Destroy(point.GameObject);
			_graphButtons.Remove(point);
			foreach (var line in point.Connections)
			{
				ActivateObject(line.PointA);
				ActivateObject(line.PointB);
			}
			DrawPoint(point);
		    CreateObj(point, null);
		    AudioService.PlayMerchantMusic();
		}

		/// <summary>
		/// Returns when the point has no live pointer or its button is already enabled. Only
		/// uncompleted points get their button enabled, but the pointer is added to auto-select
		/// either way.
		/// </summary>
		private void ActivateObject(GraphPoint<LevelDetails> p)
		{
			if (!p.GameObject)
				return;
		    var button = p.GameObject.GetComponent<Button>();
			if (button.enabled)
				return;
			if (!p.Item.Completed)
			{
				button.enabled = true;
			}
		    ConfigureAutoSelect(button.gameObject);
			
		}

		/// <summary>
		/// Sets the scroll target and fills the bars from the point's level and probabilities. It
		/// shows the stats panel, whose open animation is delayed, and then swaps the title.
		/// </summary>
		protected override void OnGameObjectSelected(GameObject o)
		{
			base.OnGameObjectSelected(o);
			AudioService.PlayUiSound(UiSound.Selected);
			_targetTransform = o.GetComponent<RectTransform>();
			var point = o.GetComponent<LevelPointerView>().Point;
			var probabilities = point.Item.LevelProbabilities;
			LevelProperty.UpdateValue(point.Level);
			BossProperty.UpdateValue(probabilities.Boss);
			UnlockProperty.UpdateValue(probabilities.ShipUnlock);
			MerchantProperty.UpdateValue(probabilities.Merchant);
			StatsAnimator.gameObject.SetActive(true);
			StartCoroutine(ShowStats(o));
			HandleTitle(point);

		}



		/// <summary>
		/// Puts the title back at the old animation's target position and replaces the behaviour
		/// with a new downward swipe, so each selection replays the title animation with the new
		/// name.
		/// </summary>
		private void HandleTitle(GraphPoint<LevelDetails> graphPoint)
		{
			var animOnStart = Title.GetComponent<AnimateOnStartBehaviour>();
			var targetPosition = animOnStart.TargetPosition;
			Destroy(animOnStart);
			animOnStart = Title.AddComponent<AnimateOnStartBehaviour>();
			animOnStart.AnimationStartPoint = AnimateOnStartBehaviour.SwipeType.Down;
			animOnStart.gameObject.transform.localPosition = targetPosition;
			Title.GetComponentInChildren<TextAnimator>().Text = graphPoint.Item.Name;

		}

		/// <summary>
		/// After 0.3 seconds the stats open only if o is still selected, so quickly moving across
		/// pointers doesn't open the stats of one that was already left.
		/// </summary>
		private IEnumerator ShowStats(GameObject o)
		{
			yield return new WaitForSeconds(.3f);
			
			if(SelectedItem == o)
				StatsAnimator.SetBool("Selected", true);
		}

		protected override void OnGameObjectDeselected(GameObject o)
		{
			base.OnGameObjectDeselected(o);
			StatsAnimator.SetBool("Selected", false);
			
		}

		protected override void OnBackPressed (BackPressedEventArgs args)
        {
            base.OnBackPressed(args);
            HandleEscape();
        }

        /// <summary>
        /// Runs the base update first, then the foreground check and the scroll easing every frame.
        /// </summary>
        private void Update()
        {
            base.Update();
            ValidateForegroundImage();
            MoveToTarget();
        }

        /// <summary>
        /// The foreground image is visible only while the player has no spacecraft; SetActive is
        /// called only when the state has to change.
        /// </summary>
        private void ValidateForegroundImage()
        {
            if (LevelManagerViewModel.PlayerController.Spacecraft != null)
            {
                if(ForegroundImage.activeSelf)
                    ForegroundImage.SetActive(false);
            }
            else
            {
                if (!ForegroundImage.activeSelf)
                    ForegroundImage.SetActive(true);
            }
        }

        /// <summary>
        /// Each frame moves 10% of the remaining distance; for example, a 100 px gap closes by 10,
        /// then 9, then 8.1, and so on. The exact equality check stops it only once the offsets
        /// match.
        /// </summary>
        private void MoveToTarget()
        {
            if (LevelManagerViewModel.IsGraphViewFocused && _targetTransform != null)
            {
                Vector2 newPos = (Vector2) _scrollRect.transform.InverseTransformPoint(_selfTransform.position) -
                                 (Vector2) _scrollRect.transform.InverseTransformPoint(_targetTransform.position);
                if(newPos == _selfTransform.anchoredPosition)
                    return;
				
                var diff = newPos - _selfTransform.anchoredPosition;
                _selfTransform.anchoredPosition += new Vector2(0.1f * diff.x, 0.1f * diff.y);
            }
        }

        /// <summary>
        /// Opens the popup by disabling auto-select, flagging the popup and raising the canvas
        /// sorting order by 100; if it is already open, it dismisses it instead. DismissPopup
        /// undoes each step, so the two must stay paired or the sorting order drifts.
        /// </summary>
        private void HandleEscape()
        {
            if (!MainMenuPopUp.activeSelf)
            {
                SetAutoSelect(false);
                SelectionViewModel.IsPopUpShowing = true;
                _mainMenuPopUpView.Show(this);
                Canvas.GetComponent<Canvas>().sortingOrder += 100;
            }
            else
            {
               DismissPopup();
            }
        }

        public void DismissPopup()
        {
            SelectionViewModel.IsPopUpShowing = false;
            _mainMenuPopUpView.Dismiss();
            SetAutoSelect(true);
            Canvas.GetComponent<Canvas>().sortingOrder -= 100;
        }

	    /// <summary>
	    /// The menu music is restored only after a merchant level switched the music.
	    /// </summary>
	    public void GoToMainMenu()
	    {
		    if(_merchant)
				AudioService.PlayMenuMusic();
		    LevelManagerViewModel.GoToMainMenu();
	    }

	    protected override void OnDestroy()
	    {
		    base.OnDestroy();
	    }
    }
}
