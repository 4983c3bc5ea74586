/*
 * Persistent audio singleton. It plays button effects, picks a random voice clip from per-language
 * folders, and speaks a time as a queue of clip names. sayTime and sayTask fill parts through
 * TimeManager; callNextSound then plays the first clip, removes it and schedules itself after that
 * clip's length until the queue is empty. stopVoice cancels pending steps and the greeting
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{

	public AudioSource bgMusic;
	public AudioSource efxSource;
	public AudioSource voiceSource;

	public AudioClip chpok;

	private TimeManager timeManager = new TimeManager();

	public static SoundManager instance;

	private GameLanguage lang;
	private	List<string> parts;

	public bool needStop;

	private bool helloWasSaid;

	void Awake ()
	{
		if (instance == null) {
			instance = this;
			helloWasSaid = false;
			DontDestroyOnLoad (this);
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	void Start ()
	{
		setLang();
		checkBgMusic ();
		sayHello ();
	}

	public void setBgMusic (bool enable)
	{
		bgMusic.mute = !enable;
	}

	void checkBgMusic ()
	{
		// Music is on unless "music" is stored as something other than 1; a missing key counts as
		// on.
		setBgMusic (UserData.GetInt ("music", 1) == 1);
	}


	public void btnSound ()
	{
		RandomizeSfx (chpok);
	}

	public void setLang(){
		lang = LangManager.instance.getLang();
	}

	public void RandomizeSfx (params AudioClip[] clips)
	{
		// The integer form of Random.Range excludes the upper bound, so the index is valid for any
		// non-empty array.
		int randomIndex = Random.Range (0, clips.Length);
		
		efxSource.clip = clips [randomIndex];
		efxSource.Play ();
	}

	string folderName ()
	{
		string lang = LangManager.instance.getCurrentString ();
		// Spanish reads its voice clips from the English folder.
		if (lang == "es") {
			lang = "en";
		}
		return lang;
	}

	public void sayTime (System.DateTime time, bool format_24)
	{
		sayTime (time.Hour, time.Minute, format_24);
	}

	public void sayTime (int h,int m, bool format_24)
	{
		stopVoice ();
		
		addTimeParts (h, m, format_24, false);
		
		callNextSound ();
	}

	public void stopVoice(){
		// Cancels the earlier phrase's next clip and the greeting's prompt, so neither can play on
		// into the new phrase.
		CancelInvoke ("callNextSound");
		StopAllCoroutines ();
		if (voiceSource.isPlaying) {
			parts = null;
			voiceSource.Stop ();
			// needStop is raised only when a clip was actually playing, so a still-scheduled step
			// drops the old queue.
			needStop = true;
		}
	}

	void addTimeParts (System.DateTime time, bool format_24, bool simpleMode)
	{
		addTimeParts(time.Hour, time.Minute, format_24, simpleMode);
	}

	void addTimeParts (int h, int m, bool format_24, bool simpleMode)
	{
		// Clears any stop request left by stopVoice so that the new queue plays.
		needStop = false;
		
		parts = timeManager.getParts (h, m, lang, format_24, simpleMode);
	}


	void callNextSound ()
	{
		// Ends the chain and resets the flag, so the next phrase starts clean.
		if (parts == null || parts.Count == 0 || needStop) {
			parts = null;
			needStop = false;
			return;
		}
		
		AudioClip clip = (AudioClip)Resources.Load ("voice/" + folderName () + "/" + parts [0]);
		
		// A name with no matching resource leaves the queue untouched and schedules nothing, so
		// the phrase ends there.
		if (clip) {
			voiceSource.clip = clip;
			parts.RemoveAt (0);
			voiceSource.Play ();
			Invoke ("callNextSound",clip.length);
		}
		
	}

	public void sayHello(){
		if (!helloWasSaid) {
			helloWasSaid = true;
			StartCoroutine (CoroutineSayHello());
		}
	}

	IEnumerator CoroutineSayHello(){
		AudioClip clip = getClipFromFolder("hello");
		
		voiceSource.clip = clip;
		voiceSource.Play ();

		// Waits for the greeting clip to finish before playing the instruction prompt.
		yield return new WaitForSeconds (voiceSource.clip.length);

		clip = getClipFromFolder("move_pointers");
		
		voiceSource.clip = clip;
		voiceSource.Play ();
	}
	
	public void callWinner (bool isFinal)
	{

		AudioClip clip = (AudioClip) Resources.Load ("Music/correct_Answer_3");

		RandomizeSfx (clip);

		sayPhraseFromFolder (isFinal ? "well_done_final" : "well_done");

	}

	public void sayPhraseFromFolder (string folderName)
	{

		print (folderName);

		AudioClip clip = getClipFromFolder (folderName);

		say (clip);

	}

	public void sayResult (bool result)
	{
		string name = result ? "correct" : "incorrect";

		sayPhraseFromFolder (name);

	}

	public void sayTask (System.DateTime time, bool isNext, bool format_24, bool simpleMode)
	{
		stopVoice ();

		string folder = isNext ? "and_now_set_time" : "set_time";

		AudioClip clip = getClipFromFolder (folder);
		
		addTimeParts (time, format_24, simpleMode);

		say(clip);

		// The time clips start only when the lead-in finishes; for example, a 1.5 s lead-in delays
		// the first number by 1.5 s.
		Invoke ("callNextSound", clip.length);
	}

	void say(AudioClip _clip){
		voiceSource.clip = _clip;
		voiceSource.Play ();
	}

	AudioClip getClipFromFolder(string name){
		string folderPath = "voice/" + folderName () + "/" + name + "/";
		
		Object[] audioResources = Resources.LoadAll(folderPath);
		
		// Picks one of the folder's clips at random; the folder must hold at least one clip.
		int num = Random.Range (0, audioResources.Length);

		return (AudioClip)audioResources [num];
	}
}
