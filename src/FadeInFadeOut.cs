using UnityEngine;
using UnityEngine.UI;

public class FadeInFadeOut : MonoBehaviour {
    public Image whiteScreen;
	// Use this for initialization
	public void Start () {
        whiteScreen.canvasRenderer.SetAlpha(0.0f);
    }
	
	// Update is called once per frame
	void Update () {
	}

    public void FadeIn()
    {
        // Zero duration applies the alpha at once, while FadeOut eases back to 0 over 2 seconds.
        whiteScreen.CrossFadeAlpha(3.0f, 0.0f, true);
    }

    public void FadeOut()
    {
        whiteScreen.CrossFadeAlpha(0.0f, 2.0f, true);
    }
}
