/*
 * Keeps one language setting for the whole app and chooses between Russian and English. The first
 * instance becomes the static instance and survives scene loads, together with the
 * SmartLocalization LanguageManager; later copies destroy their own objects. On load it picks a
 * default from the device language, replaces it with any saved choice and applies it. setLang
 * switches the localization, saves the code under currentLanguage and tells SoundManager to
 * update.
 */
using UnityEngine;
using SmartLocalization;

public class LangManager : MonoBehaviour
{
    public static LangManager instance = null;

    private GameLanguage currentLang = GameLanguage.en;

    private string key = "currentLanguage";

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);

            loadLang();

            DontDestroyOnLoad(LanguageManager.Instance);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {   
    }

    void loadLang()
    {
        SystemLanguage sl = Application.systemLanguage;
        // Russian, Ukrainian and Belarusian devices default to Russian and all other devices to
        // English. This default counts only when nothing is saved, because getLang passes it as
        // the fallback.
        if (sl == SystemLanguage.Russian || sl == SystemLanguage.Ukrainian || sl == SystemLanguage.Belarusian)
        {
            currentLang = GameLanguage.ru;
        }
        else {
            currentLang = GameLanguage.en;
        }

        currentLang = getLang();
        setLang(currentLang);
    }

    public GameLanguage getLang()
    {
        // A saved code that convert does not know becomes English.
        string lang = UserData.GetString(key, convertToString(currentLang));
        return convert(lang);
    }

    public void setLang(GameLanguage lang)
    {
        currentLang = lang;
        string lString = convertToString(currentLang);
        LanguageManager.Instance.ChangeLanguage(lString);
        UserData.SetString(key, lString);
        // Needs SoundManager.instance to be set already, including when loadLang runs from Awake.
        SoundManager.instance.setLang();
    }

    private GameLanguage convert(string lang)
    {
        switch (lang)
        {
            case "ru":
                return GameLanguage.ru;
            case "en":
                return GameLanguage.en;
            default:
                return GameLanguage.en;
        }
    }

    private string getName(GameLanguage lang)
    {
        switch (lang)
        {
            case GameLanguage.ru:
                return "Russian";
            case GameLanguage.en:
                return "English";
            default:
                return "English";
        }
    }

    public string getCurrentName()
    {
        return getName(currentLang);
    }

    public void setNextLang()
    {
        // Switches between the two languages and saves the result through setLang.
        currentLang = next();
        setLang(currentLang);
    }

    public string getCurrentString()
    {
        return convertToString(currentLang);
    }

    private GameLanguage next()
    {
        switch (currentLang)
        {
            case GameLanguage.ru:
                return GameLanguage.en;
            case GameLanguage.en:
                return GameLanguage.ru;
            default:
                return currentLang;
        }
    }

    private string convertToString(GameLanguage lang)
    {
        switch (lang)
        {
            case GameLanguage.ru:
                return "ru";
            case GameLanguage.en:
                return "en";
            default:
                return "en";
        }
    }

    /// <summary>
    /// Looks up a localized string by key in the active language.
    /// </summary>
    public string GetTextValue(string key)
    {
        return LanguageManager.Instance.GetTextValue(key);
    }
}
