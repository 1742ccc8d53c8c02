/*
 * Creates level-map UI objects through GameObjectController, one pointer per graph point and one
 * line view per graph line. Each gets the target canvas and its graph element through a config
 * object and is created at the origin, leaving final placement to the view.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Levels;

using UnityEngine;

namespace Assets.Scripts.System.Controllers {

	public class UiCreatorController {

		[Inject]
		public GameObjectController GameObjectController { get; set; }

		/// <summary>
		/// Pointers are created on the "UI" layer.
		/// </summary>
		public void CreateLevelPointer(GraphPoint<LevelDetails> p, GameObject canvas) {
			GameObjectController.Instantiate<LevelPointerView>(new GameObjectCreatorParams() { Position = Vector3.zero, Param = new LevelPointerViewConfigOptions() { Canvas = canvas, GraphPoint = p }, Layer = "UI"});
		}
		
		/// <summary>
		/// No layer is given here, unlike the pointer.
		/// </summary>
		public void CreateGraphLine(GraphLine<LevelDetails> l, GameObject canvas) {
			GameObjectController.Instantiate<GraphLineView>(new GameObjectCreatorParams() { Position = Vector3.zero, Param = new GraphLineViewConfigOptions() { Canvas = canvas, GraphLine = l }});
		}
	}

}
