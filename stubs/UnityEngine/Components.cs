// Stand-in for the Unity engine (not Unity's code): text, sound, renderers, colliders, camera and raycasts.
using System;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>No sound device here: a one-shot effect is not heard.</summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Sprite : Object
	{
		public Bounds bounds;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>An axis-aligned box centred on the object's position; size is in world units.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		internal bool Contains(Vector3 point)
		{
			Vector3 c = transform.position;
			return Math.Abs(point.x - c.x) <= size.x / 2f && Math.Abs(point.y - c.y) <= size.y / 2f;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	/// <summary>Orthographic camera at the origin looking down +z; the view is 2 * orthographicSize tall.</summary>
	public class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera();
		public float orthographicSize = 5f;

		float WorldWidth { get { return orthographicSize * 2f * Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 pos)
		{
			float x = (pos.x / Screen.width - 0.5f) * WorldWidth;
			float y = (pos.y / Screen.height - 0.5f) * orthographicSize * 2f;
			return new Ray(new Vector3(x, y, -10f), Vector3.forward);
		}

		public Vector2 WorldToScreenPoint(Vector3 p)
		{
			return new Vector2((p.x / WorldWidth + 0.5f) * Screen.width, (p.y / (orthographicSize * 2f) + 0.5f) * Screen.height);
		}

		public bool InView(Vector3 p)
		{
			return Math.Abs(p.x) <= WorldWidth / 2f && Math.Abs(p.y) <= orthographicSize;
		}
	}

	public static class Physics
	{
		/// <summary>Hits the nearest (smallest z) non-trigger collider of an active object under the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (GameObject go in Engine.objects)
			{
				Collider c = go.GetComponent<Collider>();
				if (c == null || c.isTrigger || go.destroyed || !go.activeInHierarchy || !c.Contains(ray.origin)) continue;
				if (hit.collider == null || go.transform.position.z < hit.collider.transform.position.z) hit.collider = c;
			}
			return hit.collider != null;
		}
	}
}
