// Stand-in for the Unity engine: the built-in components and assets the scripts use.
// Nothing is rendered, played or simulated: what the engine would show or play goes to Engine's log.

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; mainTexture = source.mainTexture; }
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color32 textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A plain field here, so every read shares one material, unlike Unity, which gives the
		/// renderer its own copy.
		/// </summary>
		public Material material;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// An axis-aligned box around the object's position.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force;
			Engine.Log("force: " + gameObject.name + " " + force);
		}

		public void AddTorque(Vector3 torque) { angularVelocity = angularVelocity + torque; }
	}

	public class Animation : Behaviour
	{
		public bool Play(string animation)
		{
			Engine.Log("animation: " + gameObject.name + " " + animation);
			// Always true in this stub, unlike Unity, which returns false when no clip of that
			// name exists.
			return true;
		}
	}

	public class AudioListener : Behaviour { }

	// A clip that does not loop plays for its length; until then the source is busy.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float volume = 1f;
		private float startedAt = float.NegativeInfinity;

		public void Play()
		{
			startedAt = Engine.realTime;
			Engine.Log("sound: " + (clip is null ? "none" : clip.name) + (mute ? " (muted)" : "") + (loop ? " (loop)" : ""));
		}

		public bool isPlaying
		{
			get { return !(clip is null) && (loop ? startedAt > float.NegativeInfinity : Engine.realTime - startedAt < clip.length); }
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	// An orthographic camera looking along +z: orthographicSize is half the screen's height in world units.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		private float PixelsPerUnit { get { return Screen.height / (2f * orthographicSize); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			var origin = new Vector3(eye.x + (position.x - Screen.width / 2f) / PixelsPerUnit, eye.y + (position.y - Screen.height / 2f) / PixelsPerUnit, eye.z);
			return new Ray(origin, Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) * PixelsPerUnit + Screen.width / 2f, (position.y - eye.y) * PixelsPerUnit + Screen.height / 2f, position.z - eye.z);
		}

		// The enabled camera tagged MainCamera.
		public static Camera mainCamera
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && !(c is null) && c.enabled && go.activeInHierarchy) return c;
				}
				return null;
			}
		}
	}
}
