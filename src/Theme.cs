/*
 * Builds resource paths for a numbered visual theme's sprites, and chooses the clock-numbers
 * sprite from the saved clock type and the theme's color.
 */
using UnityEngine;

public class Theme {

	public int num;

	private string key = "clockType";

	public Theme(){
		num = 0;
	}

	public Theme(int withNum){
		num = withNum;
	}
	
	public Sprite getBg(){
		return getResource (num + "_bg");
	}	

	public Sprite getCircle(){
		return getResource (num + "_circle");
	}

	public Sprite getTop(){
		return getResource (num + "_top");
	}

	Sprite getResource(string name){
		return Resources.Load ("Images/" + name, typeof(Sprite)) as Sprite;
	}

	public Sprite getNumbers(){
		// Reads the same "clockType" key that ClockTypeSetCtrl saves.
		ClockType type = (ClockType)UserData.GetInt(key, 0);

		string str = string.Empty;

		if (type == ClockType.ClockWithSeconds) {
			str = "numbers1";
		} else {
			// Roman gives "numbers4" and every other type "numbers1"; theme 0 adds "Blue" and
			// others "Black". For example, theme 2 with Roman loads "Images/numbers4Black".
			str = "numbers" + (type == ClockType.ClockRoman ? "4" : "1");
		}

		str += getNumsColor ();

		return getResource (str);
	}

	private string getNumsColor(){
		return num == 0 ? "Blue" : "Black";
	}
}
