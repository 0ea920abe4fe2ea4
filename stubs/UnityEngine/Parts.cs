// Stand-in for the Unity engine's components (not rebuilt): the camera's screen-to-world mapping,
// colliders with bounds, and renderers, materials, particles, audio and animators as state only.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float aspect = 2f / 3f, orthographicSize = 5;

		public static Camera main
		{
			// Found by the name "Main Camera"; Unity's Camera.main is instead the first enabled
			// camera tagged MainCamera.
			get { GameObject cam = GameObject.Find("Main Camera"); return cam == null ? null : cam.GetComponent<Camera>(); }
		}

		float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(Screen.width / 2f + (p.x - c.x) * PixelsPerUnit, Screen.height / 2f + (p.y - c.y) * PixelsPerUnit, p.z - c.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.localScale;
				// Size times scale around the object's position: unlike Unity's, these bounds
				// ignore rotation and have no collider center offset.
				return new Bounds { center = transform.position, size = new Vector3(size.x * s.x, size.y * s.y, size.z * s.z) };
			}
		}

		public override string ToString() { return "BoxCollider" + size; }
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		Vector2 offset;
		public Material(string name) { this.name = name; }
		public Vector2 GetTextureOffset(string property) { return offset; }
		public void SetTextureOffset(string property, Vector2 value) { offset = value; }
	}

	public class Renderer : Component
	{
		public Material material;
		public int sortingOrder;
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public override string ToString() { return GetType().Name + "(" + (material == null ? "" : material.name) + ")"; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
		public override string ToString() { return "SpriteRenderer(" + (sprite == null ? "" : sprite.name) + " " + color + ")"; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public override string ToString() { return isPlaying ? "ParticleSystem(playing)" : "ParticleSystem"; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public override string ToString() { return isPlaying ? "AudioSource(playing)" : "AudioSource"; }
	}

	public class Animator : Behaviour
	{
	}
}
