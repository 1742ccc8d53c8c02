// Stand-in for the UnityEngine API: Object.Instantiate, a deep clone of a GameObject hierarchy with its
// serialized component state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		private static readonly Assembly s_engine = typeof(Object).Assembly;
		private const BindingFlags InstanceFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Instantiate(Object original, Pose? pose)
		{
			if (!Object.IsAlive(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go)
				return CloneGameObject(go, pose);
			if (original is Component component)
			{
				GameObject source = component._gameObject;
				var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				CloneGameObject(source, pose, map);
				return (Object)map[component];
			}
			return CloneAsset(original);
		}

		private static GameObject CloneGameObject(GameObject source, Pose? pose)
		{
			return CloneGameObject(source, pose, new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance));
		}

		private static GameObject CloneGameObject(GameObject source, Pose? pose, Dictionary<Object, Object> map)
		{
			var created = new List<GameObject>();
			GameObject root = CreateCopy(source, null, map, created);
			root.name = source.name + "(Clone)";

			Transform rt = root._transform;
			if (pose.HasValue)
			{
				rt._localPosition = pose.Value.Position;
				rt._localRotation = Quaternion.Normalize(pose.Value.Rotation);
			}
			else
			{
				rt._localPosition = source._transform.position;
				rt._localRotation = source._transform.rotation;
			}

			Func<Object, Object> remap = o => o is null ? null : (map.TryGetValue(o, out Object c) ? c : o);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component from && !(pair.Key is Transform))
				{
					var to = (Component)pair.Value;
					if (from is Behaviour fb)
						((Behaviour)to)._enabled = fb._enabled;
					to.EngineCopyFrom(from, remap);
					CopyScriptFields(from, to, remap);
				}
			}

			foreach (GameObject go in created)
			{
				if (!go._destroyed && go.activeInHierarchy)
				{
					foreach (Component c in go._components.ToArray())
						Lifecycle.Activate(c);
				}
			}
			return root;
		}

		private static GameObject CreateCopy(GameObject source, Transform parent, Dictionary<Object, Object> map, List<GameObject> created)
		{
			var copy = new GameObject(source.name, false);
			if (source._transform is RectTransform)
				Lifecycle.SwapToRectTransform(copy);
			copy._activeSelf = source._activeSelf;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy._transform.CopyTransformFrom(source._transform);
			if (!(parent is null))
			{
				copy._transform._parent = parent;
				parent._children.Add(copy._transform);
			}
			map[source] = copy;
			map[source._transform] = copy._transform;
			created.Add(copy);
			foreach (Component c in source._components)
			{
				if (c is Transform)
					continue;
				Component clone = Lifecycle.Construct(c.GetType());
				Lifecycle.Attach(copy, clone);
				map[c] = clone;
			}
			foreach (Transform child in source._transform._children)
				CreateCopy(child._gameObject, copy._transform, map, created);
			return copy;
		}

		private static Object CloneAsset(Object original)
		{
			Type type = original.GetType();
			var clone = (Object)RuntimeHelpers.GetUninitializedObject(type);
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (ctor != null)
				ctor.Invoke(clone, null);
			Func<Object, Object> remap = o => o;
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(InstanceFields))
				{
					if (t.Assembly == s_engine || IsSerialized(field))
						CopyField(field, original, clone, remap, t.Assembly == s_engine);
				}
			}
			clone.name = original.name + "(Clone)";
			return clone;
		}

		// Copies the fields declared by stand-in types between the component's type and Behaviour/Component.
		internal static void CopyEngineFields(Component from, Component to, Func<Object, Object> remap)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				if (t.Assembly != s_engine)
					continue;
				foreach (FieldInfo field in t.GetFields(InstanceFields))
					CopyField(field, from, to, remap, true);
			}
		}

		// Unity's serialized state of a script: public and [SerializeField] fields of the script's own types.
		private static void CopyScriptFields(Component from, Component to, Func<Object, Object> remap)
		{
			for (Type t = from.GetType(); t != null && t.Assembly != s_engine; t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(InstanceFields))
				{
					if (IsSerialized(field))
						CopyField(field, from, to, remap, false);
				}
			}
		}

		private static bool IsSerialized(FieldInfo field)
		{
			if (field.IsStatic || field.IsInitOnly || field.IsLiteral || field.IsDefined(typeof(NonSerializedAttribute), false))
				return false;
			return field.IsPublic || field.IsDefined(typeof(SerializeField), false);
		}

		private static void CopyField(FieldInfo field, object from, object to, Func<Object, Object> remap, bool engine)
		{
			if (field.IsDefined(typeof(NonSerializedAttribute), false) || field.IsLiteral)
				return;
			if (TryCopyValue(field.FieldType, field.GetValue(from), remap, engine, 0, out object value))
				field.SetValue(to, value);
		}

		private static bool TryCopyValue(Type declared, object value, Func<Object, Object> remap, bool engine, int depth, out object result)
		{
			result = null;
			if (depth > 7)
				return false;
			if (!IsCopyableType(declared, engine))
				return false;
			// A null array, list or serializable-class field stays null in the clone. Unity's
			// serializer instead gives the clone an empty array or list, or a new instance of the
			// class.
			if (value == null)
				return true;
			if (value is Object uo)
			{
				result = remap(uo);
				return true;
			}
			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal))
			{
				result = value;
				return true;
			}
			if (type.IsValueType && (engine || type.Assembly == s_engine))
			{
				result = value;
				return true;
			}
			if (type.IsArray)
			{
				Type element = type.GetElementType();
				var source = (Array)value;
				Array copy = Array.CreateInstance(element, source.Length);
				for (int i = 0; i < source.Length; i++)
				{
					if (!TryCopyValue(element, source.GetValue(i), remap, engine, depth + 1, out object item))
						return false;
					copy.SetValue(item, i);
				}
				result = copy;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type element = type.GetGenericArguments()[0];
				var copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
				{
					if (!TryCopyValue(element, item, remap, engine, depth + 1, out object copied))
						return false;
					copy.Add(copied);
				}
				result = copy;
				return true;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type))
			{
				object copy = RuntimeHelpers.GetUninitializedObject(type);
				ConstructorInfo ctor = type.IsValueType ? null : type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (ctor != null)
					ctor.Invoke(copy, null);
				for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
				{
					foreach (FieldInfo field in t.GetFields(InstanceFields))
					{
						if (!(engine || IsSerialized(field)) || field.IsDefined(typeof(NonSerializedAttribute), false) || field.IsStatic)
							continue;
						if (TryCopyValue(field.FieldType, field.GetValue(value), remap, engine, depth + 1, out object fieldValue))
							field.SetValue(copy, fieldValue);
					}
				}
				result = copy;
				return true;
			}
			return false;
		}

		private static bool IsCopyableType(Type declared, bool engine)
		{
			if (declared.IsPrimitive || declared.IsEnum || declared == typeof(string) || declared == typeof(decimal))
				return true;
			if (typeof(Object).IsAssignableFrom(declared))
				return true;
			if (typeof(Delegate).IsAssignableFrom(declared) || declared.IsInterface || declared == typeof(object) || declared.IsPointer)
				return false;
			if (declared.IsArray)
				return declared.GetArrayRank() == 1 && IsCopyableType(declared.GetElementType(), engine);
			// Lists of lists and arrays of arrays pass this check and are copied element by
			// element. Unity's serializer does not serialize such nested collections.
			if (declared.IsGenericType && declared.GetGenericTypeDefinition() == typeof(List<>))
				return IsCopyableType(declared.GetGenericArguments()[0], engine);
			if (declared.IsValueType)
				return engine || declared.Assembly == s_engine || declared.IsDefined(typeof(SerializableAttribute), false);
			return !declared.IsAbstract && declared.IsDefined(typeof(SerializableAttribute), false);
		}
	}
}
