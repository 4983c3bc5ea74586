/*
 * Level-select tile that shows the level's saved score, shows a star instead of the number when
 * the level is complete, and shows a lock unless the level is open. Clicking an open tile loads
 * its scene; clicking a locked one shows the purchase alert found on the Canvas.
 */
using UnityEngine.UI;
using UnityEngine;

public class SelectLevelObj : MonoBehaviour {


	public GameObject starImg;
	public GameObject lockImg;
	public GameObject levelNumberImg;
	public GameObject levelBackground;


	public Text scoreLabel;

	public int number = 0;

	private Score score;

	// Use this for initialization
	void Start () {

		scoreLabel.text =  score.toString ();

		if (score.isFinish ()) {
			showStar ();
		} else {
			hideStar ();
		}

		if (isOpenedLevelLevel()) {
			hideLock ();
		} else {
			showLock ();
		}
	}

	void Awake () {
		// Fetched in Awake so that Start can read it; Levels.instance must already exist and
		// number must be a valid level index.
		score = Levels.instance.getScoreForLevel (number);
	}

	public bool isOpenedLevelLevel(){
		// Without the full version, only tile 1 is open.
		if (number == 1) {
			return true;
		} else {
			return SettingsManager.instance.isFullVersion ();
		}


	}

	public void click(){
		if (isOpenedLevelLevel ()) {
			gameObject.GetComponent<LoadScene> ().click ();
		} else {


			GameObject canvas = GameObject.Find("Canvas");
			if (canvas != null){
				
				LevelsController scr = canvas.GetComponent<LevelsController>();
				
				if (scr == null){
					Debug.Log("Could not locate Canvas component on " + canvas.name);
				} else {
					scr.showAlert();
				}
			}
		}


	}

	public void showLock(){
		lockImg.SetActive (true);
	}

	public void hideLock(){
		lockImg.SetActive (false);
	}

	public void showStar(){
		levelNumberImg.SetActive (false);
		starImg.SetActive (true);
	}

	public void hideStar(){
		levelNumberImg.SetActive (true);
		starImg.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		
	}


}
