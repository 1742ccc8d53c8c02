/*
 * A named dictionary type mapping one GameObject to another GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class BackgroundMapper : Dictionary<GameObject, GameObject>
    {
    }
}
