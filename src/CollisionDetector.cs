/*
 * Reacts to physics contacts: hitting a boards-tagged object makes its Rigidbody respond to
 * physics, and entering a coin trigger hides the coin, shows rewardText and adds 10 coins through
 * GameData.
 */
using UnityEngine;

public class CollisionDetector : MonoBehaviour {

    public GameObject rewardText;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "boards")
        {
            collision.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="coin")
        {
            other.gameObject.SetActive(false);
            rewardText.SetActive(true);
            int coins = GameData.Instance.GetCoins();
            coins+=10;
            GameData.Instance.SetCoins(coins);
        }
    }

}
