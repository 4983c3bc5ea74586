/*
 * One selectable clock-type button. It shows the face image for its type, and a click plays
 * feedback and passes that type to the controller, which then sets the check mark on every option.
 */
using UnityEngine.UI;
using UnityEngine;

public class ClockTypeSetObj : MonoBehaviour {

	public bool check;
	public ClockType clockType;
	
	public GameObject checker;


	private ClockTypeSetCtrl typeSetCtrl;
	private Animator animator;

	// Use this for initialization
	void Start () {
		setBg ();
	}

	void Awake (){
		// Needs a scene object named exactly "ClockTypeSetCtrl" that carries the controller; Awake
		// fills this before any click can reach onClick.
		typeSetCtrl = GameObject.Find ("ClockTypeSetCtrl").GetComponent <ClockTypeSetCtrl>();
		animator = GetComponent<Animator> ();
	}
	
	public void onClick(){
		SoundManager.instance.btnSound ();
		animator.Play ("SvingSprite");
		typeSetCtrl.setActive (clockType);
	}

	public void setChecked(bool state){
		check = state;
		checker.SetActive (state);
	}

	void setBg(){
		
		Sprite s  = Resources.Load ("Images/" + getBgIngName (), typeof(Sprite)) as Sprite;

		Button btn = GetComponent<Button> ();
		btn.image.sprite = s;
	}

	/// <summary>
	/// Any type not listed falls back to the same face as ClockWithSeconds.
	/// </summary>
	string getBgIngName(){
		switch(clockType){
		case ClockType.ClockWithSeconds:
			return "clockFace0";
		case ClockType.ClocStandart:
			return "clockFace1";
		case ClockType.ClockRoman:
			return "clockFace4";
		default:
			return "clockFace0";
		}
	}
}
