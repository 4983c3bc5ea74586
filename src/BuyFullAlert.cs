using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buy prompt; the purchase goes to Purchase.Instance and cancel only hides the dialog.
/// </summary>
public class BuyFullAlert : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void byButtonAction()
    {
        Purchase.Instance.BuyFullVersion();
    }

    public void cancelButtonAction()
    {
        gameObject.SetActive(false);
    }
}
