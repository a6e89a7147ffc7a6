using UnityEngine;

public class IncentiveRate : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}

    void Start()
    {

    }
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void Clicked()
    {
        Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
        PlayerPrefs.SetInt("AlreadyRated", 1);
        PlayerPrefs.Save();
        // Adds 1000 to "coincollected", a different key from the "coins" that GameData reads and
        // writes.
        PlayerPrefs.SetInt("coincollected", PlayerPrefs.GetInt("coincollected") + 1000);
        PlayerPrefs.Save();
        this.gameObject.SetActive(false);
    }
}
