// Stand-in for the Unity engine (plain, not Unity's code): the built-in components that the
// scripts use. There is no renderer, sound or particle engine: they keep the state the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		// There are no clips, so a sound plays until it is stopped.
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		private readonly List<Vector3> points = new List<Vector3>();

		public Material material { get; set; }
		public bool useWorldSpace { get; set; }
		public int positionCount { get { return points.Count; } }

		public void SetVertexCount(int count)
		{
			while (points.Count < count) points.Add(Vector3.zero);
			if (points.Count > count) points.RemoveRange(count, points.Count - count);
		}

		public void SetPosition(int index, Vector3 position) { points[index] = position; }

		public void SetWidth(float start, float end) { }
	}

	public class Shader
	{
		public static Shader Find(string name) { return new Shader(); }
	}

	public class Material
	{
		public Color color;

		public Material(Shader shader) { }
	}

	public class Sprite : Object { }

	public class Collider : Component { }

	/// <summary>
	/// A box in the object's space, scaled with it. OnMouseDown and OnTriggerEnter use its x-y
	/// extent; z only orders boxes that lie on top of each other.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class BoxCollider2D : Component
	{
		public Vector2 offset;
		public Vector2 size = new Vector2(1, 1);
	}

	public struct RaycastHit2D
	{
		public BoxCollider2D collider;

		public Transform transform { get { return collider.transform; } }

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider; }
	}

	public static class Physics2D
	{
		// Only a ray of no length is cast here: it hits the 2D box that holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			foreach (GameObject g in Host.objects)
			{
				BoxCollider2D box = g.GetComponent<BoxCollider2D>();
				if (box && g.activeInHierarchy && Host.Holds(g.transform, (Vector3)box.offset, (Vector3)box.size, origin))
					return new RaycastHit2D { collider = box };
			}
			return new RaycastHit2D();
		}
	}

	/// <summary>
	/// An orthographic camera at (0, 0, -10) showing orthographicSize world units above and below
	/// the centre of the screen.
	/// </summary>
	public class Camera : Behaviour
	{
		private static Camera mainCamera;

		private const float orthographicSize = 2.4f;

		public static Camera main
		{
			get
			{
				if (!mainCamera)
				{
					GameObject g = new GameObject("Main Camera");
					g.transform.position = new Vector3(0, 0, -10);
					DontDestroyOnLoad(g);
					mainCamera = g.AddComponent<Camera>();
				}
				return mainCamera;
			}
		}

		private float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}
	}
}
