using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene-persistent singleton for game-wide state; the first instance survives scene loads and
/// later copies destroy themselves.
/// </summary>
public class GM : MonoBehaviour {

	public static GM instance = null;

	public bool fingerWasShowen;

	void Awake () {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this);
		} else if (instance != this) {
			Destroy(gameObject);
		}
	}

	public void reloadScene () {
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}
}
