/*
 * Activates nextButton when enableNextButton is called, unless isSelectButton is set, in which
 * case Store.isThisPurchased must also be true; a null nextButton does nothing.
 */
using UnityEngine;

public class AnimateButton : MonoBehaviour {

	// Use this for initialization

    public GameObject nextButton;
    public bool isSelectButton;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void enableNextButton()
    {
        if (nextButton != null)
        {
            if (!isSelectButton)
            {
                nextButton.SetActive(true);
            }
            else if (isSelectButton && Store.isThisPurchased)
            {
                nextButton.SetActive(true);
            }
        }
    }
}
