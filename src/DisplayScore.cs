/*
 * Puts a ready-made score string into the score text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayScore : MonoBehaviour
{
    public Text score;
    public Image star;

    public void setScore(string str)
    {
        score.text = str;
    }
}
