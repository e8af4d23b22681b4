// Stand-in for the Unity engine: time, screen, input, application, physics ray casts and the immediate-mode GUI.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 600;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			// The fullscreen flag is ignored and the size changes at once; Unity applies the
			// switch when the current frame ends.
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		internal static bool clicked;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only the left button can be down in this stub; buttons 1 and 2 always give false, unlike
		/// Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && clicked; }
	}

	public static class Application
	{
		// SUPERBASKET3D_DATA points it elsewhere, so that a run or a test keeps its data apart.
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("SUPERBASKET3D_DATA");
				return string.IsNullOrEmpty(path) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SuperBasket3D") : path;
			}
		}

		/// <summary>
		/// Only logged here; Unity opens the address.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("url: " + url); }
	}

	public static class Physics
	{
		// The nearest enabled box collider of an active object along the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.Objects)
			{
				var box = go.GetComponent<Collider>() as BoxCollider;
				if (box is null || !box.enabled || !go.activeInHierarchy) continue;
				Vector3 c = go.transform.position + box.center;
				float distance;
				if (Hits(ray, c - box.size * 0.5f, c + box.size * 0.5f, out distance) && distance < best)
				{
					best = distance;
					hitInfo = new RaycastHit { collider = box, distance = distance };
				}
			}
			return !(hitInfo.collider is null);
		}

		static bool Hits(Ray ray, Vector3 low, Vector3 high, out float distance)
		{
			float near = 0f, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { low.x, low.y, low.z }, hi = { high.x, high.y, high.z };
			distance = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			// A ray starting inside a box keeps near at 0 and hits at distance 0, unlike Unity,
			// which ignores colliders containing the origin.
			distance = near;
			return true;
		}
	}

	// What OnGUI draws is kept as the last frame's list (Engine.gui); a button is pressed in the frame of a click inside it.
	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { Engine.gui.Add("label " + position + " " + text); }

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.gui.Add("texture " + position + " " + (image is null ? "none" : image.name));
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.gui.Add("button " + position + " " + (style.normal.background is null ? text : style.normal.background.name));
			var point = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0f);
			return Input.clicked && position.Contains(point);
		}
	}
}
