/*
 * Button for one level graph point. Completed points are disabled and dim their lines, while open
 * points call LevelGenerationView.Next when clicked. The level-type sprite is set at start for
 * completed or final-boss points and later on request.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class LevelPointerView : ViewBase
    {
        public GraphPoint<System.Models.Levels.LevelDetails> Point;


		/// <summary>
		/// Point must be assigned before Start. For completed points, every connection must already
		/// have its line object.
		/// </summary>
		protected override void Start()
        {
            var btn = GetComponent<Button>();
            var image = GetComponent<Image>();


            if (Point.Item.Completed)
            {
                btn.enabled = false;

                foreach (var line in Point.Connections)
                {
                    var graphic = line.GameObject.GetComponent<Image>();
                    // Lines take the pointer's colour at half its alpha.
                    graphic.color = image.color.ChangeAlpha(image.color.a/2);
                }
            }
            else
            {
                btn.onClick.AddListener(() => LevelGenerationView.Next(Point));
            }

	        // Only completed and final-boss points show their icon at start; the others wait for
	        // ShowIcon.
	        if (!Point.Item.Completed && !Point.Item.IsFinalBoss)
		        return;
		    ShowIconInternal();
        }

	    /// <summary>
	    /// Completed points are skipped because Start has already shown their icon.
	    /// </summary>
	    public void ShowIcon()
	    {
		    if (Point.Item.Completed)
			    return;
	        ShowIconInternal();
	    }

	    private void ShowIconInternal()
	    {
	        var image = GetComponent<Image>();
	        
		    if (Point.Item.IsFinalBoss)
		    {
			    var animator = GetComponent<Animator>();
			    animator.SetBool("IsFinalBoss", true);
			    image.GetComponent<RectTransform>().sizeDelta = new Vector2(62, 58);
			    // The first child Image other than this object's own one gets the larger size.
			    var first = GetComponentsInChildren<Image>().Where(
				    img => img.gameObject != gameObject).First();
			    first.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(76, 78);
            }
            // The path is the level type name, with "complete" appended for completed points; for
            // example, a completed merchant loads "Sprites/UI/Level/Merchantcomplete".
            var path = "Sprites/UI/Level/" + $"{Point.Item.LevelType}complete";
            if (!Point.Item.Completed)
	            path = "Sprites/UI/Level/" + $"{Point.Item.LevelType}";
            image.sprite = Resources.Load<Sprite>(path);
        }
    }
}
