/*
 * Boot resets the player, sets the screen and the PlayerPrefs file, registers three scene builders
 * under their scene names, hands managers to Player.Build, then loads StartScene and runs one
 * frame. Each builder starts with camera and makes its objects through make or helpers built on
 * it. clickTargets is the only shared state: target fills it while a scene is built, and
 * Commands.click reads it to send a button's click to another object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The player's part: builds in code the scenes that Unity would load from scene files, with the
/// fields the scripts read wired, and the objects named as the scripts find them.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Buttons whose onClick calls a method on another object than their own.
	/// </summary>
	public static readonly Dictionary<GameObject, GameObject> clickTargets = new Dictionary<GameObject, GameObject> ();

	public static void Boot (int width, int height, string prefsFile)
	{
		Player.Clear ();
		Screen.SetResolution (width, height, true);
		PlayerPrefs.filePath = prefsFile;
		Player.AddScene ("StartScene", startScene);
		Player.AddScene ("SelectLevel", selectLevel);
		Player.AddScene ("Settings", settings);
		Player.Build (managers);
		SceneManager.LoadScene ("StartScene");
		Player.Frame ();
	}

	/// <summary>
	/// The child takes its parent's position before it is parented, so it starts where the parent
	/// is at that moment.
	/// </summary>
	static GameObject make (string name, Component parent = null)
	{
		var o = new GameObject (name);
		if (parent != null) {
			o.transform.position = parent.transform.position;
			o.transform.parent = parent.transform;
		}
		return o;
	}

	static T add<T> (string name, Component parent = null) where T : Component, new()
	{
		return make (name, parent).AddComponent<T> ();
	}

	/// <summary>
	/// The object goes inactive at once, and AddComponent awakes only objects active in their
	/// hierarchy, so components added to it later, and those of children made under it, get no
	/// Awake from AddComponent.
	/// </summary>
	static GameObject hidden (string name, Component parent = null)
	{
		GameObject o = make (name, parent);
		o.SetActive (false);
		return o;
	}

	static T asset<T> (string name) where T : Object
	{
		return (T)Resources.Load ("Scene/" + name, typeof(T));
	}

	static T button<T> (string name, Component parent = null) where T : Component, new()
	{
		T c = add<T> (name, parent);
		c.gameObject.AddComponent<Animator> ();
		return c;
	}

	/// <summary>
	/// A root object; levelNum stays 0 for the start, back and settings buttons, while the level
	/// tiles in selectLevel add their own LoadScene with 1 to 4.
	/// </summary>
	static LoadScene loader (string name, string sceneName, int levelNum = 0)
	{
		LoadScene l = add<LoadScene> (name);
		l.sceneName = sceneName;
		l.levelNum = levelNum;
		return l;
	}

	static GameObject target (GameObject clicked, GameObject onObject)
	{
		clickTargets [clicked] = onObject;
		return clicked;
	}

	static void managers ()
	{
		add<SettingsManager> ("SettingsManager");
		SoundManager sound = add<SoundManager> ("SoundManager");
		// The three AudioSources go on in the order bgMusic, efxSource, voiceSource, so
		// GetComponent<AudioSource> on SoundManager returns bgMusic.
		sound.bgMusic = sound.gameObject.AddComponent<AudioSource> ();
		sound.efxSource = sound.gameObject.AddComponent<AudioSource> ();
		sound.voiceSource = sound.gameObject.AddComponent<AudioSource> ();
		sound.chpok = asset<AudioClip> ("chpok");
		sound.bgMusic.clip = asset<AudioClip> ("music");
		sound.bgMusic.Play ();
		add<LangManager> ("LangManager");
		add<Levels> ("Levels");
		// Purchase keeps no object of its own: it lives on GM's, which GM keeps.
		add<GM> ("GM").gameObject.AddComponent<Purchase> ();
	}

	static void camera ()
	{
		Camera c = add<Camera> ("Main Camera");
		// With the stub's default orthographicSize of 5, the screen's height spans 10 units: on a
		// 1920-pixel-high screen, Commands.screenPoint maps one unit to 1920 / 10 = 192 pixels.
		c.transform.position = new Vector3 (0, 0, -10);
		c.gameObject.AddComponent<MainCamera> ();
	}

	static void startScene ()
	{
		camera ();

		// Display comes before ClockController, so Game's simple mode is set after Display's Start.
		Display display = button<Display> ("Display");
		// Display moves before its children are made, so Time, Date, AmPm and Repeat each start at
		// (0, 7, 0) too.
		display.transform.position = new Vector3 (0, 7, 0);
		display.timeText = add<Text> ("Time", display);
		display.dateText = add<Text> ("Date", display);
		display.partOfDay = add<Text> ("AmPm", display);
		display.repeatBtn = add<Image> ("Repeat", display);
		display.repeatBtn.gameObject.SetActive (false);
		display.gameObject.AddComponent<DisplayButton> ();

		ClockController clock = add<ClockController> ("ClockController");
		clock.tic = asset<AudioClip> ("tic");
		clock.tac = asset<AudioClip> ("tac");
		clock.subtitles = add<Text> ("Subtitles", clock);
		// Prefabs is inactive, so Finger under it is found by neither GameObject.Find nor
		// Commands.show and is reached only through clock.finger.
		GameObject prefabs = hidden ("Prefabs");
		clock.finger = add<SpriteRenderer> ("Finger", prefabs.transform).gameObject;
		clock.finger.GetComponent<SpriteRenderer> ().sprite = asset<Sprite> ("finger");
		add<ClockHand> ("HourHand", clock).handType = ClockHandType.HourHand;
		add<ClockHand> ("MinuteHand", clock).handType = ClockHandType.MinutHand;
		CenterCircle centre = button<CenterCircle> ("CenterCircle", clock);
		// Radius 1 against the default 0.5: Physics2D.Raycast hits CenterCircle for points within
		// one unit of the clock's position, 192 pixels on the default screen.
		centre.gameObject.AddComponent<CircleCollider2D> ().radius = 1;
		add<SpriteRenderer> ("ClockCircle", clock).gameObject.AddComponent<ClockCircle> ();
		add<Image> ("ClockBackground", make ("Background", clock).transform).gameObject.AddComponent<ClockBackground> ();
		add<Image> ("ClockTop", clock).gameObject.AddComponent<ClockTop> ();
		NumbersController numbers = add<NumbersController> ("Numbers", clock);
		numbers.secondsGObj = make ("Seconds", numbers);
		numbers.hoursGObj = add<SpriteRenderer> ("Hours", numbers).gameObject;

		Game game = clock.gameObject.AddComponent<Game> ();
		game.display = display;
		game.scoreUI = add<DisplayScore> ("Score");
		game.scoreUI.score = game.scoreUI.gameObject.AddComponent<Text> ();
		game.scoreUI.star = add<Image> ("Star", game.scoreUI);
		game.resultUI = add<Result> ("Result");
		game.resultUI.correct = hidden ("Correct", game.resultUI);
		game.resultUI.wrong = hidden ("Wrong", game.resultUI);
		game.startBt = loader ("StartButton", "SelectLevel").gameObject;
		game.okBtn = button<UniversalBtn> ("OK").gameObject;
		game.backBtn = loader ("BackButton", "SelectLevel").gameObject;
		game.winnerAlert = hidden ("WinnerAlert");

		SityController city = add<SityController> ("City");
		city.day = add<SpriteRenderer> ("Day", city).gameObject;
		city.night = add<SpriteRenderer> ("Night", city).gameObject;
		city.morning = add<SpriteRenderer> ("Morning", city).gameObject;
		city.evening = add<SpriteRenderer> ("Evening", city).gameObject;
		foreach (GameObject layer in new[] { city.day, city.night, city.morning, city.evening }) {
			// Sprites are named by the layer in lower case, so Day loads Scene/day.
			layer.GetComponent<SpriteRenderer> ().sprite = asset<Sprite> (layer.name.ToLower ());
		}
	}

	static void selectLevel ()
	{
		camera ();
		add<SelectLevel> ("SelectLevel");
		LevelsController canvas = add<LevelsController> ("Canvas");
		canvas.alert = add<BuyFullAlert> ("BuyAlert", canvas);
		// Buy and Cancel have no component of their own, so their clicks reach the components on
		// BuyAlert.
		target (make ("Buy", canvas.alert), canvas.alert.gameObject);
		target (make ("Cancel", canvas.alert), canvas.alert.gameObject);
		// The alert is deactivated after its children are made, so while it is hidden Buy and
		// Cancel are inactive in the hierarchy and GameObject.Find cannot reach them.
		canvas.alert.gameObject.SetActive (false);

		for (int n = 1; n <= 4; n++) {
			SelectLevelObj tile = add<SelectLevelObj> ("Level" + n);
			tile.number = n;
			tile.starImg = make ("Star", tile);
			tile.lockImg = make ("Lock", tile);
			tile.levelNumberImg = make ("Number", tile);
			tile.levelBackground = make ("Background", tile);
			tile.scoreLabel = add<Text> ("Score", tile);
			// The tile gets its LoadScene directly rather than through loader, so the component
			// sits on the tile itself, with levelNum n.
			LoadScene load = tile.gameObject.AddComponent<LoadScene> ();
			load.sceneName = "StartScene";
			load.levelNum = n;
		}

		loader ("BackButton", "StartScene");
		loader ("SettingsButton", "Settings");
		// Restore's click goes to the object named GM that managers made, where Purchase was
		// added; Find requires GM to be active.
		target (make ("Restore"), GameObject.Find ("GM"));
	}

	static SettingsBtn settingsBtn (string name, SettingsBtnType type)
	{
		SettingsBtn btn = button<SettingsBtn> (name);
		btn.btnType = type;
		btn.textLb = add<Text> ("Label", btn);
		return btn;
	}

	static void settings ()
	{
		camera ();
		settingsBtn ("Subtitles", SettingsBtnType.subtitles);
		SettingsBtn format = settingsBtn ("TimeFormat", SettingsBtnType.timeFormat);
		ChangeLangObj language = button<ChangeLangObj> ("Language");
		language.textLb = add<Text> ("Label", language);
		// The Button is added to the TimeFormat object, so the language object holds the
		// time-format button, not one of its own.
		language.timeFormatBtn = format.gameObject.AddComponent<Button> ();

		SoundBt music = button<SoundBt> ("Music");
		music.gameObject.AddComponent<Image> ();
		music.musicOnImg = asset<Sprite> ("musicOn");
		music.musicOffImg = asset<Sprite> ("musicOff");

		ClockTypeSetCtrl faces = add<ClockTypeSetCtrl> ("ClockTypeSetCtrl");
		// types and names are read by the same index, so ClockWithSeconds is made first and lands
		// in faces.types[0].
		var types = new[] { ClockType.ClockWithSeconds, ClockType.ClocStandart, ClockType.ClockRoman };
		var names = new[] { "ClockWithSeconds", "ClocStandart", "ClockRoman" };
		faces.types = new ClockTypeSetObj[types.Length];
		for (int i = 0; i < types.Length; i++) {
			ClockTypeSetObj face = button<ClockTypeSetObj> (names [i], faces);
			face.clockType = types [i];
			face.gameObject.AddComponent<Image> ();
			face.gameObject.AddComponent<Button> ();
			face.checker = make ("Check", face);
			faces.types [i] = face;
		}

		loader ("BackButton", "SelectLevel");
	}
}
