using UnityEngine;

/// <summary>
/// Shows extra dial markings for the clock with seconds and takes the hour numerals sprite from the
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
        // A missing stored value gives 0, cast to ClockType; only ClockWithSeconds shows the extra
        // markings.
        ClockType type = (ClockType)UserData.GetInt(key, 0);

        if (type == ClockType.ClockWithSeconds)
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
        hoursGObj.GetComponent<SpriteRenderer>().sprite = Levels.instance.getCurrentLevel().theme.getNumbers();
    }
}
