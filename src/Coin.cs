/*
 * Reactivates this coin 0.5 seconds after start and every 50 seconds after that, if
 * CollisionDetector has hidden it.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

    // Use this for initialization

    bool recController = false;
    void Start()
    {
        InvokeRepeating("ToggleCoinState", 0.5f, 50.0f);
    }

    void Update()
    {

    }

    public void ToggleCoinState()
    {
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
        }
    }
}
