/*
 * Per-level progress counter saved under "score_" plus the level number, capped at 20.
 */
using UnityEngine;

public class Score
{
	public int current;
	public int max;

	private int levelNum;

	private string key = "score_";

	public Score ()
	{
		current = 0;
		max = 20;
	}
	
	public Score (int _levelNum)
	{
		levelNum = _levelNum;
		current = UserData.GetInt ( key + levelNum, 0);
		max = 20;
	}
	
	/// <summary>
	/// Increments and saves only while current is below the cap; once it equals max it returns
	/// false, so 20/20 stays put.
	/// </summary>
	public bool increase ()
	{
		if (!isFinish ()) {
			current++;
			UserData.SetInt(key + levelNum, current);
			return true;
		}
		return false;
	}

	public string toString(){
		return current + "/" + max;
	}

	public bool isFinish ()
	{
		return current == max;
	}
}
