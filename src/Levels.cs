/*
 * Persistent singleton that holds five level records and the index of the level being played.
 * Copies created by later scene loads destroy themselves, so the first instance and its data
 * survive.
 */
using UnityEngine;

public class Levels : MonoBehaviour {

	public int currentLevelNum {get; set; }

	public LevelObj[] levels;
		

	public static Levels instance = null;

	// Use this for initialization
	void Awake () {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this);
			load();

		} else if (instance != this) {
			Destroy(gameObject);
		}
	}

	void load(){
		currentLevelNum = 0;

		levels = new LevelObj[] {
			new LevelObj(0), 
			new LevelObj(1), 
			new LevelObj(2), 
			new LevelObj(3),
			new LevelObj(4),
		};

	}
	
	public LevelObj getCurrentLevel(){
		// currentLevelNum must stay within 0–4, or indexing throws.
		return levels [currentLevelNum];
	}


	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// number must also index 0–4.
	/// </summary>
	public Score getScoreForLevel(int number){
		return levels [number].score;
	}
}
