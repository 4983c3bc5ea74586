/*
 * Keeps one persisted clock type selected and shows the check mark only on the option object whose
 * type matches it.
 */
using UnityEngine.UI;
using UnityEngine;

public class ClockTypeSetCtrl : MonoBehaviour {

	public ClockTypeSetObj[] types;
	public ClockType activeType;

	private ClockType defaultClockType;
	private string key = "clockType";

	// Use this for initialization
	void Start () {
		// The fallback is default(ClockType), value 0, because defaultClockType is never assigned;
		// it is used only when the key was never saved.
		activeType = (ClockType)UserData.GetInt(key, (int)defaultClockType);
		setActive (activeType);
	}

	public void setActive(ClockType cType){
		activeType = cType;
		UserData.SetInt(key, (int)activeType);

		for (int i = 0; i < types.Length; i++) {
			if(types[i].clockType == activeType){
				types[i].setChecked(true);
			} else {
				types[i].setChecked(false);
			}
		}
	}
}
