/*
 * Chooses the orthographic size from the camera's width-to-height ratio, so narrower screens get a
 * larger view size.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        double aspect = GetComponent<Camera>().aspect;

		// Rounding lets the bands below match. For example, 9/16 = 0.5625 rounds to 0.56 and gets
		// 11.3. Ratios in the gaps, such as 0.64, fall to the last branch and get 10.2.
		aspect = System.Math.Round (aspect, 2);

		if(aspect >= 0.45 && aspect <= 0.47){
			GetComponent<Camera>().orthographicSize = 14;
		} else if(aspect >= 0.48 && aspect <= 0.52){
			GetComponent<Camera>().orthographicSize = 12.4f;
		} else if(aspect >= 0.53 && aspect <= 0.57){
		  //5:9
		  GetComponent<Camera>().orthographicSize = 11.3f;
		} else if(aspect >= 0.58 && aspect <= 0.63){
		  GetComponent<Camera>().orthographicSize = 10.876f;
		} else if(aspect >= 0.66 && aspect <= 0.68){
		  //2:3
		  GetComponent<Camera>().orthographicSize = 10.2f;
		} else {
		    GetComponent<Camera>().orthographicSize = 10.2f;
        }
    }
}
