// Stand-in for the Unity engine: UnityEngine.Object, the base of everything the scene holds.
// A destroyed object compares equal to null, as in the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		// Takes effect at the end of the frame, or t seconds of game time later.
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj is null || obj.destroyed) return;
			Engine.ScheduleDestroy(obj, Time.time + t);
		}

		public static Object Instantiate(Object original)
		{
			// Anything that is neither a GameObject nor a Component fails this cast in the stub,
			// unlike Unity, which can clone assets too.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Value is Component c) CopyFields(pair.Key, c, map);
			Engine.Add(copy);
			Engine.Log("made: " + copy.name);
			foreach (var pair in map)
				if (pair.Value is MonoBehaviour m && m.gameObject.activeInHierarchy) Engine.Awaken(m);
			return original is GameObject ? copy : map[original];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			GameObject go = copy as GameObject ?? ((Component)copy).gameObject;
			go.transform.position = position;
			go.transform.rotation = rotation;
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, false);
			map[source] = copy;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelf = source.activeSelf;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.SetParentLocal(parent);
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				var clone = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		// The public fields are what the engine keeps of a component; references inside the copy point to the copies.
		static void CopyFields(Object from, Component to, Dictionary<Object, Object> map)
		{
			// Only public fields are copied here; Unity also copies private fields marked
			// SerializeField, which stay at their defaults in this stub.
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					f.SetValue(to, CopyValue(f.GetValue(from), map));
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			if (value is System.Collections.IList list && value.GetType().IsGenericType)
			{
				var copy = (System.Collections.IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(CopyValue(item, map));
				return copy;
			}
			return value;
		}
	}
}
