/*
 * Routes View collisions to handlers keyed by (trigger type, collider type). After injection,
 * every handler is filed under each subtype of its Trigger crossed with each of its Colliders.
 * Handle resolves GameObjects to Views and calls each handler for the matched pair with the method
 * for the collision type. Removals requested mid-dispatch are applied when dispatch ends.
 */
namespace Assets.Scripts.System.Collisions
{
	using global::System.Collections.Generic;
	using global::System.Linq;
	using Assets.Scripts.Unity.Helpers;
	using strange.extensions.mediation.impl;
	using UnityEngine;

	public sealed class CollisionHandlerDispatcher
	{
		[Inject]
		public List<ICollisionHandler> CollisionHandlerFactoryCollection { get; set; }

		/// <summary>
		/// Null until EnsureStratagies runs after injection; Handle, AddCollider and RemoveCollider
		/// need it.
		/// </summary>
		private Dictionary<CollisionSelector, List<ICollisionHandler>> _strategies;
		private bool _isHandling;
		private readonly List<ICollisionHandler> _toRemoveHandlers = new List<ICollisionHandler>();
	
		public bool Handle(GameObject trigger, GameObject collider, CollisionType collisionType)
		{
			var triggerViews = trigger.GetComponents<View>();
			var destinationViews = collider.GetComponents<View>();

			// Any stops at the first View pair that has handlers, so when several pairs match only
			// that first pair is dispatched.
			return triggerViews.Any(triggerView =>
			{
				return destinationViews.Any(colliderView =>
				{
					return Handle(triggerView, colliderView, collisionType);
				});
			});
		}
		public bool Handle(View triggerView, GameObject collider, CollisionType collisionType)
		{
			// Climbs from a child collider to the nearest ancestor with a View; finding none up to
			// the root logs an error and returns false.
			while (collider.GetComponent<View>() == null)
			{
				if (collider.transform.parent == null)
				{
					Debug.LogError("The handled collision didn't find a parent with a View component.");
					return false;
				}

				collider = collider.transform.parent.gameObject;
			}

			return collider.GetComponents<View>().Any(colliderView =>
			{
				return Handle(triggerView, colliderView, collisionType);
			});

		}

		public bool Handle(View triggerView, View collider, CollisionType collisionType)
		{
			var strategySelector = CreateSelectorFor(triggerView.GetType(), collider.GetType());

			if (_strategies.TryGetValue(strategySelector, out var handlers))
			{
				_isHandling = true;
				foreach (var handler in handlers)
				{
					switch (collisionType)
					{
						case CollisionType.TriggerEnter:
							handler.HandleOnTriggerEnter(triggerView, collider);
							break;
					
						case CollisionType.TriggerExit:
							handler.HandleOnTriggerExit(triggerView, collider);
							break;
					
						case CollisionType.TriggerStay:
							handler.HandleOnTriggerStay(triggerView, collider);
							break;
					
						case CollisionType.CollisionEnter:
							handler.HandleOnCollisionEnter(triggerView, collider);
							// A CollisionType value not matched here calls no handler, yet Handle
							// still returns true.
							break;
					}
				}
				
				_isHandling = false;
				EnsurePendingRemovals();
				return true;
			}
			return false;
		}
		
		private void EnsurePendingRemovals()
		{
			// _isHandling is already false here, so each queued handler is removed at once instead
			// of being requeued.
			foreach (var handler in _toRemoveHandlers)
			{
				this.RemoveCollider(handler);
			}
		
			this._toRemoveHandlers.Clear();
		}
		
		[PostConstruct]
		public void EnsureStratagies()
		{
			this._strategies = new Dictionary<CollisionSelector, List<ICollisionHandler>>();
			foreach (var handler in this.CollisionHandlerFactoryCollection)
			{
				this.AddCollider(handler);
			}
		}
		
		public void AddCollider(ICollisionHandler handler)
		{
			foreach (var triggerType in handler.Trigger.GetAllSubTypes())
			{
				foreach (var destinationType in handler.Colliders)
				{
					var strategySelector = CreateSelectorFor(triggerType, destinationType);
					if (!this._strategies.ContainsKey(strategySelector))
					{
						this._strategies[strategySelector] = new List<ICollisionHandler>();
					}
					// No duplicate check: a type pair met twice adds the handler twice, and it
					// then runs twice per collision.
					this._strategies[strategySelector].Add(handler);
				}
			}
		}
		
		public void RemoveCollider(ICollisionHandler handler)
		{
			// Removal during dispatch is queued, since changing a list that Handle is enumerating
			// would throw.
			if (_isHandling)
			{
				_toRemoveHandlers.Add(handler);
				return;
			}
			// Clears the keys for every subtype of the Trigger type, matching AddCollider.
			foreach (var triggerType in handler.Trigger.GetAllSubTypes())
			{
				foreach (var destinationType in handler.Colliders)
				{
					var strategySelector = CreateSelectorFor(triggerType, destinationType);
					if (this._strategies.ContainsKey(strategySelector))
					{
						// Remove drops one occurrence. An emptied list stays as a key, so Handle
						// still returns true for that pair.
						this._strategies[strategySelector].Remove(handler);
					}
				}
			}
		}

		private CollisionSelector CreateSelectorFor(global::System.Type trigger, global::System.Type collider)
		{
			var result = new CollisionSelector();
			result.Trigger = trigger;
			result.Collider = collider;
			return result;
		}
	}
}
