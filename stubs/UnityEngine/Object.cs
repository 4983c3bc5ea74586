// Stands in for Unity's UnityEngine.Object; it is not Unity. Names, copies, destruction and
// Unity's null rules: a destroyed object equals null and is false as a bool.
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static bool operator == (Object a, Object b)
		{
			if ((object)b == null) {
				return (object)a == null || a.destroyed;
			}
			if ((object)a == null) {
				return b.destroyed;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		public override bool Equals (object o)
		{
			return ReferenceEquals (this, o);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// The scripts copy GameObjects only; the copy's components get Awake.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)(Object)((GameObject)(Object)original).copy (position, rotation);
		}

		public static void Destroy (Object obj)
		{
			if (obj) {
				obj.destroy ();
			}
		}

		internal virtual void destroy ()
		{
			destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}
}
