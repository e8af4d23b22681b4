// Stand-in for the Unity engine: the frame runner and the log of what the engine would show or play.
// A host program (play/) builds a scene with it, wakes it and runs frames; it is not part of Unity's scripting API.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static float step = 0.02f;
		public static Action<string> output;
		public static readonly List<string> log = new List<string>();
		public static List<string> gui = new List<string>();
		internal static float realTime;
		internal static bool woken;
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<KeyValuePair<Object, float>> pending = new List<KeyValuePair<Object, float>>();
		private static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static IList<GameObject> Objects { get { return objects; } }

		public static void Reset()
		{
			log.Clear();
			gui = new List<string>();
			objects.Clear();
			pending.Clear();
			awoken.Clear();
			woken = false;
			realTime = 0f;
			Time.time = 0f;
			Time.timeScale = 1f;
			Input.clicked = false;
		}

		public static void Log(string line)
		{
			log.Add(line);
			if (output != null) output(line);
		}

		internal static void Add(GameObject go)
		{
			objects.Add(go);
			foreach (Transform child in go.transform.children) Add(child.gameObject);
		}

		// A prefab is kept out of the scene: only its copies live.
		public static void MakePrefab(GameObject go)
		{
			go.isPrefab = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		// Awake for every active object of the scene.
		public static void Wake()
		{
			woken = true;
			foreach (MonoBehaviour m in Behaviours(false)) Awaken(m);
		}

		// One frame: Start for new components, Update, OnGUI, then the frame's destructions.
		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			foreach (MonoBehaviour m in Behaviours(false))
			{
				if (m.started || !m.enabled || !m.gameObject.activeInHierarchy) continue;
				Awaken(m);
				m.started = true;
				Call(m, "Start");
			}
			foreach (MonoBehaviour m in Behaviours(true)) Call(m, "Update");
			gui = new List<string>();
			foreach (MonoBehaviour m in Behaviours(true)) Call(m, "OnGUI");
			float now = Time.time;
			Time.time += Time.deltaTime;
			realTime += step;
			for (int i = 0; i < pending.Count; i++)
			{
				if (pending[i].Value > now) continue;
				Object obj = pending[i].Key;
				pending.RemoveAt(i--);
				DestroyNow(obj);
			}
		}

		public static void Click(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.clicked = true;
			try { Frame(); }
			finally { Input.clicked = false; }
		}

		// What the physics engine would send: OnTriggerEnter, OnCollisionEnter and the like.
		public static void SendMessage(GameObject go, string method, object argument)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && m.enabled) Call(m, method, argument);
		}

		internal static void ScheduleDestroy(Object obj, float at)
		{
			foreach (var p in pending)
				if (ReferenceEquals(p.Key, obj) && p.Value <= at) return;
			pending.Add(new KeyValuePair<Object, float>(obj, at));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			var go = (GameObject)obj;
			Log("destroyed: " + go.name);
			Discard(go);
			if (!(go.transform.parent is null)) go.transform.parent.children.Remove(go.transform);
		}

		static void Discard(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) Discard(child.gameObject);
		}

		static List<MonoBehaviour> Behaviours(bool startedOnly)
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (c is MonoBehaviour m && (!startedOnly || (m.started && m.enabled))) list.Add(m);
			}
			return list;
		}

		internal static void Awaken(MonoBehaviour m)
		{
			if (awoken.Add(m)) Call(m, "Awake");
		}

		// Calls a script's message; an exception is written to the log and the frame goes on.
		internal static void Call(MonoBehaviour m, string method, params object[] args)
		{
			if (m.destroyed || (method != "Awake" && method != "Start" && !m.gameObject.activeInHierarchy)) return;
			MethodInfo info;
			string key = m.GetType().FullName + "." + method;
			if (!methods.TryGetValue(key, out info))
				methods[key] = info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null) return;
			try
			{
				info.Invoke(m, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException ?? e;
				Log("exception: " + inner.GetType().Name + " in " + m.GetType().Name + "." + method + ": " + inner.Message);
			}
		}
	}
}
