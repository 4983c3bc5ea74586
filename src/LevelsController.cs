using UnityEngine;

/// <summary>
/// Sits on the object named "Canvas", which SelectLevelObj looks up by name to show the unlock
/// alert.
/// </summary>
public class LevelsController : MonoBehaviour {

	public BuyFullAlert alert;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void showAlert(){
		alert.gameObject.SetActive (true);
	}
}
