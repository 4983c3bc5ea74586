// Stands in for Unity's Transform; it is not Unity. Positions are world positions, and moving a
// transform moves its children with it; rotations are not passed on to children.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 worldPosition;
		Transform parentTransform;

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position {
			get { return worldPosition; }
			set { move (value - worldPosition); }
		}

		void move (Vector3 delta)
		{
			worldPosition = new Vector3 (worldPosition.x + delta.x, worldPosition.y + delta.y, worldPosition.z + delta.z);
			foreach (Transform child in children) {
				child.move (delta);
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Transform root {
			get { return parent == null ? this : parent.root; }
		}
	}
}
