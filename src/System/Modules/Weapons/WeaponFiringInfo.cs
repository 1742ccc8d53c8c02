/*
 * Bundles the firing parameters for one or more weapon and slot pairs: a rotation, a repeat
 * interval, a delay and an initial delay. Both public constructors chain to the private one, which
 * sets the timing fields, and then fill the two lists. The single-weapon form wraps its arguments
 * in one-element lists and fixes Delay at zero. The two timing getters turn an Interval into
 * either its fixed value or a random draw.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
	public class WeaponFiringInfo
	{
		/// <summary>
		/// Shared by both public constructors so the timing fields are set in one place; Slots and
		/// Weapons are left for the caller constructor to fill.
		/// </summary>
		private WeaponFiringInfo(Quaternion rotation, Interval interval, float delay, Interval initialDelay)
		{
			Rotation = rotation;
			Interval = interval;
			Delay = delay;
			InitialDelay = initialDelay;
		}

		public WeaponFiringInfo(List<Slot> slots, List<Weapon> weapons, Quaternion rotation, Interval interval, float delay, Interval initialDelay)
			: this(rotation, interval, delay, initialDelay)
		{
			Slots = slots;
			Weapons = weapons;
		}

		public WeaponFiringInfo(Slot slot, Weapon w, Quaternion rotation, Interval interval, Interval initialDelay)
			: this(rotation, interval, 0f, initialDelay)
		{
			Weapons = new List<Weapon> { w };
			Slots = new Slots {slot};
		}

		public List<Slot> Slots { get; set; }
		public List<Weapon> Weapons { get; set; }
		public Quaternion Rotation { get; set; }
		public Interval Interval { get; set; }
		public float Delay { get; set; }
		public Interval InitialDelay { get; set; }

		public float GetInitialDelay()
		{
			return GetValueOrRandomFromInterval(InitialDelay);
		}

		public float GetInterval()
		{
			return GetValueOrRandomFromInterval(Interval);
		}

		/// <summary>
		/// A positive Value wins; otherwise a fresh random float in [Start, End] is drawn on every
		/// call, so repeated calls can differ. For example, Value 0, Start 1 and End 3 gives some
		/// number from 1 to 3, and a zero or negative Value always falls through to the range.
		/// </summary>
		private float GetValueOrRandomFromInterval(Interval interval)
		{
			if (interval.Value > 0)
			{
				return interval.Value;
			}
			return UnityEngine.Random.Range(interval.Start, interval.End);
		}
	}
}
