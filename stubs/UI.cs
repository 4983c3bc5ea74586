// Stands in for Unity's UnityEngine.UI; it is not Unity.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string value;

		/// <summary>
		/// Like Unity, writing to a destroyed Text throws.
		/// </summary>
		public string text {
			get { return value; }
			set {
				if (destroyed) {
					throw new MissingReferenceException ("The Text of '" + gameObject.name + "' has been destroyed but you are still trying to access it.");
				}
				this.value = value;
			}
		}
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public Image image {
			get { return GetComponent<Image> (); }
		}
	}
}
