// Stands in for Unity's GameObject; it is not Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			attach (transform);
			Player.objects.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Outside a scene build, activating gives Awake to the components that have not had it.
		/// </summary>
		public void SetActive (bool value)
		{
			// Unity sends OnEnable or OnDisable when an object is switched on or off, but this
			// stub sends neither; switching on only gives pending Awakes.
			active = value;
			if (value && !Player.building) {
				awakeTree ();
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = attach (new T ());
			if (!Player.building && activeInHierarchy) {
				c.awake ();
			}
			return c;
		}

		T attach<T> (T c) where T : Component
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// Calls the named method, whatever its access, on each MonoBehaviour of the object.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component c in components.ToArray ()) {
				Player.send (c, methodName);
			}
		}

		public static GameObject Find (string name)
		{
			// Unlike Unity, this stub never reads a name with a slash as a hierarchy path; only a
			// whole-name match counts.
			return Player.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		internal void awakeSelf ()
		{
			foreach (Component c in components.ToArray ()) {
				if (!c.awoken && activeInHierarchy) {
					c.awake ();
				}
			}
		}

		void awakeTree ()
		{
			awakeSelf ();
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.awakeTree ();
			}
		}

		internal GameObject copy (Vector3 position, Quaternion rotation)
		{
			var go = new GameObject (name + "(Clone)");
			go.active = active;
			go.transform.position = position;
			go.transform.rotation = rotation;
			foreach (Component c in components) {
				if (!(c is Transform)) {
					go.attach (c.copy ());
				}
			}
			if (!Player.building) {
				go.awakeSelf ();
			}
			return go;
		}

		internal override void destroy ()
		{
			base.destroy ();
			foreach (Component c in components.ToArray ()) {
				c.destroy ();
			}
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.destroy ();
			}
			transform.parent = null;
			Player.objects.Remove (this);
		}
	}
}
