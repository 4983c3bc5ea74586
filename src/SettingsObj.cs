using UnityEngine;

/// <summary>
/// One boolean preference stored under its key; every state change is written to storage at once.
/// </summary>
public class SettingsObj
{

	public string key ;
	public bool defaultState;
	public bool state;

	public SettingsObj (string _key, bool _defaultState)
	{
		key = _key;
		defaultState = _defaultState;

		loadState ();
	}

	void loadState ()
	{
		state = UserData.GetBool (key, defaultState);
		// Saving the loaded value again stores the default when the key was absent.
		setState (state);
	}

	public bool getState ()
	{

		return state;
	}

	public void toogle ()
	{
		setState (!state);
	}

	public void setState (bool _state)
	{
		state = _state;
		UserData.SetBool (key, state);
	}
}
