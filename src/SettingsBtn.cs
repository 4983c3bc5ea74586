/*
 * Settings button that flips either the subtitles or the 24-hour option. It rewrites its own label
 * in the current language after each click and again whenever the language changes.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.UI;

public class SettingsBtn : MonoBehaviour
{

	private Animator animator;
	public Text textLb;

	public SettingsBtnType btnType;

	private SettingsManager settings;
	private LanguageManager language;
	private SoundManager sounds;

	void Start ()
	{
		// This subscription pairs with the unsubscribe in OnDestroy, which uses the manager cached
		// in Awake, since Awake runs first.
		LanguageManager.Instance.OnChangeLanguage += OnChangeLanguage;

		setText ();
	}

	void OnDestroy ()
	{
		language.OnChangeLanguage -= OnChangeLanguage;
	}

	void Awake ()
	{
		sounds = SoundManager.instance;
		settings = SettingsManager.instance;
		language = LanguageManager.Instance;
		animator = GetComponent<Animator> ();
	}

	public void setText ()
	{



		if (btnType == SettingsBtnType.subtitles) {

			string lable = language.GetTextValue ("Subtitles");

			if (settings.needSubtitles ()) {
				string stateLable = language.GetTextValue ("on");

				
				textLb.text = lable + " " + stateLable;
			} else {
				string stateLable = language.GetTextValue ("off");

				textLb.text = lable + " " + stateLable;
			}
		} else {
			// Only the time-format branch tolerates a missing label component; the subtitles
			// branch expects one.
			if (textLb) {

				string lable = language.GetTextValue ("Time format");

				if (settings.needFormat_24 ()) {
					textLb.text = lable + ": 24";
				} else {
					textLb.text = lable + ": 12";
				}
			}
		}
	}

	private void OnChangeLanguage (LanguageManager languageManager)
	{
		setText ();
	}

	public void onClick ()
	{
		animate ();
		actionByType ();
		// The label is refreshed after the toggle so that it reports the state just set rather
		// than the old one.
		setText ();
	}

	void actionByType ()
	{
		if (btnType == SettingsBtnType.subtitles) {

			settings.toogleSubtitles ();

		} else if (btnType == SettingsBtnType.timeFormat) {

			settings.toogleTimeFormat ();

		}
	}

	void animate ()
	{
		sounds.btnSound ();
		animator.Play ("SvingSprite");
	}
}
