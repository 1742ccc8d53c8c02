/*
 * Arranges ships in a V. Each ship gets a path built by the supplied factory from the start point
 * plus an offset. The index runs from -(count/2) upward, so X uses the absolute value and Y is
 * signed.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using System;
using System.Linq;
using UnityEngine;
using Path = Assets.Scripts.System.Pathing.Path;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public static class FormationHelpers
	{
		public const int NoLevel = -1;

		public static void ApplyVFormation(Vector2 startPoint, ICollection<Spacecraft> spacecrafts, float xOffset, float yOffset, Func<Vector2, Path> pathFactory)
		{
		    // Integer division makes the V symmetric only for an odd count. For example, 5 ships
		    // get X offsets of 3, 1.5, 0, 1.5 and 3 with Y from -2 to 2, while 4 ships run from -2
		    // to 1.
		    var sc = -(spacecrafts.Count / 2);

		    for (var i = 0; i < spacecrafts.Count; i++)
		    {
		        // Ships are placed in the collection's enumeration order.
		        var spacecraft = spacecrafts.ElementAt(i);
		        var deltaOffset = new Vector2(Math.Abs(xOffset * sc), yOffset * sc);
		        spacecraft.EnemyConfiguration.Path = pathFactory(startPoint + deltaOffset);
		        sc++;
		    }
		}
	}
}
