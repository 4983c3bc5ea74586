using UnityEngine;

/// <summary>
/// Takes the clock face sprite from the current level's theme once, at start.
/// </summary>
public class ClockCircle : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        setBgImg();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void setBgImg()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = Levels.instance.getCurrentLevel().theme.getCircle();
    }
}
