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
        Application.OpenURL(AdsIds.appId);
        PlayerPrefs.SetInt("AlreadyRated", 1);
        PlayerPrefs.Save();
        // Adds the 1000-coin reward to the coins that GameData reads and writes.
        GameData.Instance.SetCoins(GameData.Instance.GetCoins() + 1000);
        PlayerPrefs.Save();
        this.gameObject.SetActive(false);
    }
}
