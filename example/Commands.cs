using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's taps and drags, typed a command a line; a frame runs after each.
/// </summary>
public static class Commands
{
	public static void Run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		try {
			switch (words [0]) {
			case "click" when words.Length == 3:
				click (find (words [1]), words [2]);
				break;
			case "drag" when words.Length == 4:
				drag (find (words [1]), number (words [2]), number (words [3]));
				break;
			case "wait" when words.Length == 2:
				Player.Run (number (words [1]));
				break;
			case "show":
				show ();
				break;
			default:
				Console.WriteLine ("commands: click OBJECT METHOD, drag OBJECT X Y, wait SECONDS, show");
				break;
			}
		} catch (Exception e) {
			// Like Unity's console, the error is logged and the game goes on.
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}
		Player.Frame ();
	}

	static float number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static GameObject find (string name)
	{
		return GameObject.Find (name) ?? throw new ArgumentException ("no active object named " + name);
	}

	/// <summary>
	/// What a UI Button's onClick does: calls the public method on the component that has it.
	/// </summary>
	static void click (GameObject button, string method)
	{
		GameObject target = Scenes.clickTargets.TryGetValue (button, out GameObject other) ? other : button;
		foreach (Component c in target.GetComponents<Component> ()) {
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
			if (m != null) {
				m.Invoke (c, BindingFlags.DoNotWrapExceptions, null, null, null);
				return;
			}
		}
		throw new ArgumentException (target.name + " has no method " + method);
	}

	/// <summary>
	/// The pointer pressed on the object, a unit along its length from its centre, moved to the
	/// screen pixel (x, y) and released.
	/// </summary>
	static void drag (GameObject o, float x, float y)
	{
		double turn = o.transform.rotation.eulerAngles.z * Math.PI / 180;
		Vector3 at = o.transform.position;
		Input.mousePosition = screenPoint (at.x - (float)Math.Sin (turn), at.y + (float)Math.Cos (turn));
		o.SendMessage ("OnMouseDown");
		Input.mousePosition = new Vector3 (x, y);
		o.SendMessage ("OnMouseDrag");
		Player.Frame ();
		o.SendMessage ("OnMouseUp");
	}

	static Vector3 screenPoint (float x, float y)
	{
		Camera camera = Camera.main;
		float pixels = Screen.height / (2 * camera.orthographicSize);
		Vector3 eye = camera.transform.position;
		return new Vector3 ((x - eye.x) * pixels + Screen.width / 2f, (y - eye.y) * pixels + Screen.height / 2f);
	}

	/// <summary>
	/// Each active object as the screen shows it, under its parent.
	/// </summary>
	static void show ()
	{
		foreach (GameObject o in Player.liveObjects.Where (o => o.activeInHierarchy)) {
			string line = new string (' ', 2 * depth (o.transform)) + o.name;
			Camera camera = o.GetComponent<Camera> ();
			if (camera != null) {
				line += " size " + str (camera.orthographicSize);
			}
			Text text = o.GetComponent<Text> ();
			if (text != null) {
				line += " \"" + text.text + "\"";
			}
			Image image = o.GetComponent<Image> ();
			if (image != null && image.sprite != null) {
				line += " " + image.sprite.name;
			}
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer> ();
			if (sprite != null && sprite.sprite != null) {
				line += " " + sprite.sprite.name + " alpha " + str (sprite.color.a);
			}
			float z = o.transform.rotation.eulerAngles.z;
			if (Math.Round (z, 2) % 360 != 0) {
				line += " rotation " + str (z);
			}
			Vector3 at = o.transform.position;
			if (at.x != 0 || at.y != 0) {
				line += " at " + str (at.x) + ", " + str (at.y);
			}
			Console.WriteLine (line);
		}
	}

	static string str (float value)
	{
		return Math.Round (value, 2).ToString (CultureInfo.InvariantCulture);
	}

	static int depth (Transform t)
	{
		return t.parent == null ? 0 : 1 + depth (t.parent);
	}
}
