// Stands in for Unity's Camera, Screen, Input, Touch and 2D physics; it is not Unity. There is no
// touch screen: the host sets the screen size and the mouse position.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// The first camera of an active object.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject o in Player.objects) {
					Camera c = o.GetComponent<Camera> ();
					if (c != null && o.activeInHierarchy) {
						return c;
					}
				}
				return null;
			}
		}

		public float aspect {
			get { return (float)Screen.width / Screen.height; }
		}

		/// <summary>
		/// For an orthographic camera: the screen's height spans twice orthographicSize.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z + position.z);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1080;
		public static int height { get; private set; } = 1920;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; set; }

		public static bool touchSupported {
			get { return false; }
		}

		public static Touch[] touches {
			get { return new Touch[0]; }
		}

		public static int touchCount {
			get { return touches.Length; }
		}
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Physics2D
	{
		/// <summary>
		/// The scripts cast with a zero direction, which tests only the point itself against the
		/// colliders of active objects.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction)
		{
			foreach (GameObject o in Player.objects) {
				CircleCollider2D c = o.GetComponent<CircleCollider2D> ();
				if (c != null && o.activeInHierarchy && c.OverlapPoint (origin)) {
					return new RaycastHit2D { collider = c };
				}
			}
			return new RaycastHit2D ();
		}
	}

	public class CircleCollider2D : Behaviour
	{
		public float radius = 0.5f;

		public bool OverlapPoint (Vector2 point)
		{
			Vector3 centre = transform.position;
			return Math.Pow (point.x - centre.x, 2) + Math.Pow (point.y - centre.y, 2) <= radius * radius;
		}
	}

	public struct RaycastHit2D
	{
		public CircleCollider2D collider;

		public static implicit operator bool (RaycastHit2D hit)
		{
			return hit.collider != null;
		}
	}
}
