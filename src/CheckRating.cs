/*
 * Shows incentiveRating at start only when the stored CanshowCustomPopup value, written by
 * GetSplashLink, is exactly YES.
 */
using UnityEngine;

public class CheckRating : MonoBehaviour {

    public GameObject incentiveRating;
    void Start()
    {
        Debug.Log("Value : " + (PlayerPrefs.GetString("CanshowCustomPopup")));
        if (PlayerPrefs.GetString("CanshowCustomPopup") == "YES")
        {
            incentiveRating.SetActive(true);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
