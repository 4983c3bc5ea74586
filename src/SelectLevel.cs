using UnityEngine;

/// <summary>
/// Speaks a random "select_level" clip when the level menu opens.
/// </summary>
public class SelectLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SoundManager.instance.sayPhraseFromFolder ("select_level");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
