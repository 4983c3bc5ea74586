/*
 * Toggles background music from a button, keeping the on/off state under the "music" key in
 * UserData and swapping the button sprite to match. On start the stored value decides the state;
 * each click flips it, and on and off both save the value and tell SoundManager.
 */
using UnityEngine;
using UnityEngine.UI;


public class SoundBt : MonoBehaviour
{


    public Sprite musicOnImg;

    public Sprite musicOffImg;

    private bool isOn;

    private Animator animator;

    private string key = "music";

    // Use this for initialization
    void Start()
    {
        checkMusic();
    }

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void Click()
    {
        SoundManager.instance.btnSound();
        animator.Play("SvingSprite");
        if (isOn)
        {
            off();
        }
        else
        {
            on();
        }
    }

    private void checkMusic()
    {
        // A missing key reads as 1, so music starts on for a new user.
        if (UserData.GetInt(key, 1) == 1)
        {
            on();
        }
        else
        {
            off();
        }
    }


    private void on()
    {
        isOn = true;
        gameObject.GetComponent<Image>().sprite = musicOnImg;
        UserData.SetInt(key, 1);
        SoundManager.instance.setBgMusic(true);
    }

    private void off()
    {
        isOn = false;
        gameObject.GetComponent<Image>().sprite = musicOffImg;
        UserData.SetInt(key, 0);
        SoundManager.instance.setBgMusic(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
