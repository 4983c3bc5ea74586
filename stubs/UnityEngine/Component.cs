// Stands in for Unity's Component, Behaviour and MonoBehaviour; it is not Unity.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal void awake ()
		{
			awoken = true;
			Player.send (this, "Awake");
		}

		internal Component copy ()
		{
			var c = (Component)MemberwiseClone ();
			c.awoken = false;
			c.started = false;
			return c;
		}

		internal override void destroy ()
		{
			if (awoken) {
				Player.send (this, "OnDestroy");
			}
			base.destroy ();
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
	}

	/// <summary>
	/// Made with new, it works without a GameObject.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the method, private ones too, after that much game time.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			Player.after (this, time, () => Player.send (this, methodName), methodName);
		}

		public void CancelInvoke (string methodName)
		{
			Player.cancel (this, methodName);
		}

		/// <summary>
		/// Runs the routine to its first yield now, and on from each WaitForSeconds after that much
		/// game time.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				var wait = routine.Current as WaitForSeconds;
				Player.after (this, wait == null ? 0 : wait.seconds, () => StartCoroutine (routine));
			}
		}

		public void StopAllCoroutines ()
		{
			Player.cancel (this, null);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
