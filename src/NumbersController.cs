using UnityEngine;

/// <summary>
/// Shows extra dial markings for the Arab clock type and takes the hour numerals sprite from the
/// level theme.
/// </summary>
public class NumbersController : MonoBehaviour
{
    public GameObject secondsGObj;
    public GameObject hoursGObj;

    private string key = "clockType";

    // Use this for initialization
    void Start()
    {
        setStyle();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void setStyle()
    {
        // A missing stored value gives 0, cast to ClockType; only Arab shows the extra markings.
        int val = UserData.GetInt(key, 0);
        ClockType type = (ClockType)val;

        if (type == ClockType.Arab)
        {
            secondsGObj.SetActive(true);
        }
        else
        {
            secondsGObj.SetActive(false);
        }

        setHoursImg();
    }

    void setHoursImg()
    {
        SpriteRenderer oS = hoursGObj.GetComponent<SpriteRenderer>();
        Sprite thisImg = Levels.instance.getCurrentLevel().theme.getNumbers();
        oS.sprite = thisImg;
    }
}
