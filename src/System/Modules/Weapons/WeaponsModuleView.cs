/*
 * Spawns projectiles for a ship's weapons and tracks live laser objects so they can be shut off.
 * FireWeapon picks a pattern from the weapon subtype: shotguns fire ProjectilesCount randomly
 * jittered shots, the cone subtypes fire one jittered shot, and the rest fire straight. Every path
 * ends in FireWeaponWithRotation, which applies this object's rotation and adds the multiplier and
 * radial extras, then FireProjectile asks SpawnController for each projectile. Laser projectiles
 * are recorded per weapon UniqueId and deactivated by StopFiringWeapon, or by Update while the
 * module is disabled. Disabling is counted, so each false written to IsEnabled needs a matching
 * true.
 */
using System;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;

namespace Assets.Scripts.System.Modules.Weapons
{
	public class WeaponsModuleView : ViewBase
	{
		[Inject] 
		public GameObjectController GameObjectController { get; set; }

		[Inject]
		public SpawnController SpawnController { get; set; }

		protected SpacecraftView SpacecraftView { get; private set; }

		public Loadout Loadout;
		public Slots Slots;
		public Spacecraft Spacecraft;
		public Arsenal Arsenal;
		public int ProjectilesMultiplier;
		public int RadialFactor;

		private const float MaxOffsetDist = .3F;

		/// <summary>
		/// Number of outstanding disable requests; weapons fire only when this is zero.
		/// </summary>
		private int _disableCount;

		/// <summary>
		/// Laser objects spawned per weapon UniqueId, filled in FireProjectile and emptied in
		/// DeactivateLaser.
		/// </summary>
		private WeaponObjectMapper _laserObjectObjectMapper = new WeaponObjectMapper();
		protected Rigidbody2D Rigidbody2D;

		/// <summary>
		/// Setting false adds one to the counter, and setting true takes one away without going
		/// below zero. For example, two false writes need two true writes before this reads true
		/// again.
		/// </summary>
		public bool IsEnabled
		{
			get { return _disableCount == 0; }
			set
			{
				if (value) _disableCount = Math.Max(0, _disableCount = _disableCount - 1);
				else _disableCount += 1;
			}
		}

		/// <summary>
		/// SpacecraftView is looked up on this object, then on its parents, then on its children,
		/// and the first one found wins. It can stay null, and then GetProjectileInformation leaves
		/// the creator fields unset.
		/// </summary>
		protected override void Start()
		{
			base.Start();
			Rigidbody2D = GetComponent<Rigidbody2D>();
			SpacecraftView = GetComponent<SpacecraftView>();
			SpacecraftView = SpacecraftView ?? GetComponentInParent<SpacecraftView>();
			SpacecraftView = SpacecraftView ?? GetComponentInChildren<SpacecraftView>();
		}

		/// <summary>
		/// While disabled, every frame stops all lasers in the loadout.
		/// </summary>
		protected virtual void Update()
		{
			if (!IsEnabled)
			{
				DisableAllWeapons();
				return;
			}
		}

		public void FireWeapon(Weapon weapon, Vector2 firingPoint, Quaternion rotation, string sourceTag = null, ProjectileInformation information = null)
		{
			if (!IsEnabled)
			{
				return;
			}

			if (weapon.SubType == WeaponSubType.Shotgun)
			{
				// The helpers run before ProjectilesCount and ConeAngle are read, because the loop
				// and FireWithArchOffset use both. Each shot draws its own random angle and
				// offset.
				WeaponHelpers.EnsureMultipleProjectiles(weapon);
				WeaponHelpers.EnsureConeAngle(weapon);

				for (var i = 0; i < weapon.ProjectilesCount; i++)
				{
					FireWithArchOffset(weapon, firingPoint, rotation, sourceTag, information);
				}
			}
			else
			{
				// These subtypes fire a single shot jittered within the cone instead of a spread.
				if (weapon.SubType == WeaponSubType.Wonky || weapon.SubType == WeaponSubType.Vomit || weapon.SubType == WeaponSubType.Flame || weapon.SubType == WeaponSubType.Nitro)
				{
					WeaponHelpers.EnsureConeAngle(weapon);

                    FireWithArchOffset(weapon, firingPoint, rotation, sourceTag, information);
				}
				else
				{
					FireWeaponWithRotation(weapon, firingPoint, rotation, sourceTag, information);
				}
			}
		}

		public void StopFiringWeapon(Weapon weapon)
		{
			// Only laser weapons keep live projectiles to stop; other weapon types are ignored
			// here.
			if (weapon.Type == WeaponType.Laser)
			{
				DeactivateLaser(weapon);
			}
		}

		protected virtual void DisableAllWeapons()
		{
			if (Loadout == null) return;

			foreach (var w in Loadout)
			{
				StopFiringWeapon(w);
			}
		}

		/// <summary>
		/// Entries that compare equal to null, such as destroyed objects, are skipped. The key is
		/// then removed, so the next laser shot starts a fresh list.
		/// </summary>
		private void DeactivateLaser(Weapon weapon)
		{
			if (_laserObjectObjectMapper.ContainsKey(weapon.UniqueId))
			{
				var lasers = _laserObjectObjectMapper[weapon.UniqueId];
				foreach (var l in lasers)
				{
					if (l == null) continue;
					l.GetComponent<LaserProjectileView>().Deactivate();
				}
				_laserObjectObjectMapper.Unmap(weapon.UniqueId);
			}
		}

		private void FireWithArchOffset(Weapon weapon, Vector2 firingPoint, Quaternion rotation, string sourceTag = null, ProjectileInformation information = null)
		{
			var angle = UnityEngine.Random.Range(-weapon.ConeAngle / 2, weapon.ConeAngle / 2);
			var newRotation = rotation * Quaternion.Euler(0, 0, angle);
			var direction = QuaternionHelpers.AngleAxis2D(angle) * (rotation * transform.up).normalized;
			var dist = UnityEngine.Random.Range(-MaxOffsetDist, MaxOffsetDist);

			var newFiringPoint = firingPoint + (Vector2)(direction * dist);
			FireWeaponWithRotation(weapon, newFiringPoint, newRotation, sourceTag, information);
		}

		private void FireWeaponWithRotation(Weapon weapon, Vector2 firingPoint, Quaternion rotation, string sourceTag = null, ProjectileInformation information = null)
		{
			// The incoming rotation is relative and is combined with this object's rotation only
			// here, so callers must not apply it first. A null sourceTag falls back to this
			// object's tag.
			rotation = transform.rotation * rotation;
			sourceTag = sourceTag ?? transform.tag;

			FireProjectile(weapon, firingPoint, rotation, sourceTag, information, this.ProjectilesMultiplier);

			// Radial shots are fired in addition to the main shot or shots.
			if (this.RadialFactor > 0)
			{
				FireRadial(weapon, firingPoint, rotation, sourceTag, information);
			}
		}

        /// <summary>
        /// split = RadialFactor + ProjectilesMultiplier / RadialFactor and angle = 360 / split both
        /// use integer division, and i starts at 1 to skip the 0-degree direction that the main
        /// shot already covers. For example, RadialFactor 2 and multiplier 4 give split 4 and angle
        /// 90, so extra shots go at 90, 180 and 270. The caller only gets here when RadialFactor is
        /// above zero.
        /// </summary>
        private void FireRadial(Weapon weapon, Vector2 firingPoint, Quaternion rotation, string sourceTag, ProjectileInformation information)
        {
			var split = RadialFactor + (ProjectilesMultiplier / RadialFactor);
			var angle = 360 / split;

			for (var i = 1; i < split; i++)
			{
				var radialRotation = Quaternion.Euler(0, 0, angle * i);
				FireProjectile(weapon, firingPoint, rotation * radialRotation, sourceTag, information, 1);
			}
		}

		/// <summary>
		/// Fires a fan centred on the rotation, spaced 3 degrees apart, that starts at -1.5 × (n -
		/// 1) degrees. For example, n = 3 gives -3, 0 and +3. A count below 1, including a
		/// multiplier of 0, is treated as 1.
		/// </summary>
		public virtual void FireProjectile(Weapon weapon, Vector2 firingPoint, Quaternion rotation, string sourceTag, ProjectileInformation information, int nrOfProjectiles)
		{
			const float angleOffset = 1.5F;
			nrOfProjectiles = Math.Max(nrOfProjectiles, 1);

			var part = -(nrOfProjectiles * angleOffset - angleOffset);
			var projDirection = Quaternion.Euler(0, 0, part) * rotation;

			for (var i = 0; i < nrOfProjectiles; i++)
			{
				var projectile = SpawnController.SpawnWeapon(weapon, firingPoint, projDirection, gameObject, sourceTag, GetProjectileInformation(information, weapon), false);

				projDirection *= Quaternion.Euler(0, 0, angleOffset * 2);

				// Each laser projectile is recorded so that StopFiringWeapon can deactivate it
				// later.
				if (weapon.Type == WeaponType.Laser)
				{
					_laserObjectObjectMapper.Map(weapon.UniqueId, projectile);
				}
			}
		}

		/// <summary>
		/// When the caller passes null, each projectile gets its own new object. Otherwise the
		/// caller's instance is shared and changed: Weapon is overwritten, and the creator fields
		/// are filled only if CreatedBy is still unset, so a creator the caller gave is kept.
		/// </summary>
		private ProjectileInformation GetProjectileInformation(ProjectileInformation information, Weapon w)
		{
			information = information ?? new ProjectileInformation();

			if (SpacecraftView != null && information.CreatedBy == null)
			{
				information.CreatorSpacecraft = SpacecraftView.Spacecraft;
				information.CreatedBy = SpacecraftView;
			}

			information.Weapon = w;

			return information;
		}

	}
}
