using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Scene navigation button; levelNum is stored only when going to StartScene, which reads the
/// current level.
/// </summary>
public class LoadScene : MonoBehaviour {

	public string sceneName;
	public int levelNum;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void click(){
		SoundManager.instance.btnSound ();
		if (sceneName == "StartScene") {
			Levels.instance.currentLevelNum = levelNum;
		}
		SceneManager.LoadScene (sceneName);
	}

	public void goBack(){
		SoundManager.instance.btnSound ();
		SceneManager.LoadScene (sceneName);
	}
}
