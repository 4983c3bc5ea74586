using UnityEngine;

/// <summary>
/// Marks the checked task: the correct or the wrong mark shows, the other hides.
/// </summary>
public class Result : MonoBehaviour {

	public GameObject correct;
	public GameObject wrong;

	public void show (bool result) {
		correct.SetActive (result);
		wrong.SetActive (!result);
	}
}
