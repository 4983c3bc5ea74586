/*
 * Cycles the app language on click and shows the current language's text; choosing English hides
 * the time-format button and turns that format setting off, while other languages show it and
 * refresh its text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeLangObj : MonoBehaviour
{

    private Animator animator;

    public Text textLb;

    public Button timeFormatBtn;

    // Use this for initialization
    void Start()
    {
        setText();
    }

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void setText()
    {
        var name = LangManager.instance.getCurrentName();

        if (name == "English")
        {
            timeFormatBtn.gameObject.SetActive(false);
            SettingsManager.instance.setTimeFormat(false);
            SoundManager.instance.setLang();

        } else {
            timeFormatBtn.gameObject.SetActive(true);
            timeFormatBtn.GetComponent<SettingsBtn>().setText();
        }

        var value = LangManager.instance.GetTextValue(name);
        textLb.text = value;
    }

    public void onClick()
    {
        SoundManager.instance.btnSound();
        animator.Play("SvingSprite");
        // setText must run after setNextLang so the label and time-format button reflect the newly
        // selected language.
        LangManager.instance.setNextLang();
        setText();
    }
}
