/*
 * Shows a draggable promoted-game icon on the menu that changes every 15 seconds and on each
 * enable, cycling through slots 1 to 6 of the URLs GetSplashLink saved. Awake hides it unless
 * CanshowCustomPopup is YES and RemoveAds is 0. ChangeIcon sets the slot and the same flag, which
 * ImageClicked reads to pick the link, and downloadImg swaps in the new sprite when its download
 * ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MoreGamesForMenu : MonoBehaviour {

    float timer = 0;
    float changeIconTimer = 15.0f;
    /// <summary>
    /// Static, so all instances and re-enables continue one shared rotation.
    /// </summary>
    static int currentIcon = 0;

    Image render;
    bool same = false;

    void Awake()
    {
        // Deactivating here also keeps OnEnable from running, so no download starts.
        if (PlayerPrefs.GetString("CanshowCustomPopup", null) != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {
        render = GetComponent<Image>();
        ChangeIcon();
    }

	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        // The timer goes back to 0, so time past 15 seconds is dropped.
        if (timer >= changeIconTimer)
        {
            timer = 0.0f;
            ChangeIcon();
        }
	}

    public void Drag()
    {
        transform.position = Utility.touchPosition();
    }

    public void Cross()
    {
        gameObject.SetActive(false);
    }

    WWW www;
    private Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();

    void ChangeIcon()
    {
        same = false;
        // Advances 0 to 1, then 1 through 6, and wraps 6 back to 1; slot 7 is only a fallback.
        if (currentIcon < 6)
        {
            currentIcon++;
        }
        else
        {
            currentIcon = 1;
        }
        // A slot pointing at this app itself is swapped for slot 7.
        if (PlayerPrefs.GetString("Game" + currentIcon + "Url") == AdsIds.appId)
        {
            same = true;
            Debug.Log("Caught Same");
        }
        if (!same)
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + currentIcon + "Url")));
        }
		else
        {
            Debug.Log("Get Image 7");
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image7Url")));
        }
    }

    public void ImageClicked()
    {
        Debug.Log("Image Clicked");
		if (!same)
        {
			Application.OpenURL(PlayerPrefs.GetString("Game" + currentIcon + "Url"));
		}
        else
        {
            Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
        }

    }

    public void BeginDrag()
    {
        Debug.Log("Drag Down");
        // The Button stays off for the whole drag and is turned back on in EndDrag.
        this.GetComponent<Button>().enabled = false;
    }

    public void EndDrag()
    {
        Debug.Log("Drag Up");
        this.GetComponent<Button>().enabled = true;
    }

    IEnumerator downloadImg(string url)
    {
        Texture2D texture = new Texture2D(1, 1);

        WWW www = new WWW(url);
        yield return www;
        // Each change makes a new texture and sprite, so the ones shown before are destroyed.
        if (render.overrideSprite != null)
        {
            Destroy(render.overrideSprite.texture);
            Destroy(render.overrideSprite);
        }
        // A failed download, such as with no network or an empty URL, shows the image's own sprite.
        if (!string.IsNullOrEmpty(www.error))
        {
            Destroy(texture);
            www.Dispose();
            render.overrideSprite = null;
            yield break;
        }
        www.LoadImageIntoTexture(texture);
        www.Dispose();
        Sprite image = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        render.overrideSprite = image;
    }
}
