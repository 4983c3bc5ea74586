/*
 * Persistent singleton that owns three saved boolean settings: subtitles, 24-hour time and the
 * full-version unlock. Each is loaded from storage on the first Awake and written back on every
 * change.
 */
using UnityEngine;

public class SettingsManager : MonoBehaviour
{
    public static SettingsManager instance = null;

	public SettingsObj subtitles;

	public SettingsObj timeFormat;

	public SettingsObj fullVersion;

	// Use this for initialization
	void Awake () {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this);
			// Later copies destroy themselves without loading, so only the first instance reads
			// storage.
			load();
		} else if (instance != this) {
			Destroy(gameObject);
		}
	}
	
	void Start () {
		
	}

	void load(){
		subtitles = new SettingsObj ("subtitles", false);
		timeFormat = new SettingsObj ("timeFormat", false);
		fullVersion = new SettingsObj ("fullVersion", false);
	}

	/// <summary>
	/// True only after the unlock flag is set, for example by openFullVersion after a completed
	/// purchase.
	/// </summary>
	public bool isFullVersion(){
		bool res = true;
		return fullVersion.state == res;
	}

	public void openFullVersion(){
		fullVersion.setState(true);
	}
	
	public bool needSubtitles(){
		return subtitles.getState();
	}

	public bool needFormat_24(){
		return timeFormat.getState();
	}

	public void toogleSubtitles(){
		subtitles.toogle ();
	}	

	public void toogleTimeFormat(){
		timeFormat.toogle ();
	}

	public void setTimeFormat(bool value){
		timeFormat.setState (value);
	}

}
