/*
 * On Click, plays the button sound and animation. In a level with tasks it has the Game on the
 * ClockController object repeat the current task; otherwise it speaks the time shown on the
 * Display.
 */
using UnityEngine;

public class DisplayButton : MonoBehaviour {

	private Animator animator;
	private Display display;

	// Use this for initialization
	void Start () {
	}

	void Awake () {
		animator = GetComponent<Animator>();
		display = GameObject.Find("Display").GetComponent<Display>();
	}

	public void Click() {

		SoundManager.instance.btnSound();
		animator.Play("SvingSprite");

		LevelObj currentLVL = Levels.instance.getCurrentLevel();

		if (currentLVL.hasTasks()) {
			// If that object has no Game component, the task is not repeated.
			Game game = GameObject.Find("ClockController").GetComponent<Game>();
			
			if (game) {
				game.sayTask(false);
			}
		} else {
			SoundManager.instance.sayTime(display.getTime(), false);
		}
	}
}
