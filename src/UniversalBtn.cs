using UnityEngine;

/// <summary>
/// Check button for a task; it sends the current clock time to Game for judgement.
/// </summary>
public class UniversalBtn : MonoBehaviour {

	private Game game;
	private Animator animator;

	// Use this for initialization
	void Awake () {
		animator = GetComponent<Animator>();
		initGameObj();
	}

	private void initGameObj () {
		if (game == null) {
			game = GameObject.Find("ClockController").GetComponent<Game>();
		}
	}

	// Use this for initialization
	void Start () {		
	}

	// Update is called once per frame
	void Update () {		
	}

	public void click() {

		// Looked up again on click in case Awake ran before the ClockController's Game existed.
		initGameObj();

		SoundManager.instance.btnSound();
		animator.Play("SvingSprite");
		game.checkTask();
	}
}
