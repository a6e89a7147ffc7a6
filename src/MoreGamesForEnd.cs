/*
 * Shows one promoted game on an end screen: Awake hides it unless CanshowCustomPopup is YES and
 * RemoveAds is 0, Start picks a slot and downloads its image, and a click opens that slot's stored
 * game URL. The slots are the Game and Image URLs GetSplashLink saved.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MoreGamesForEnd : MonoBehaviour {

    public int itemNumber = 1;
    /// <summary>
    /// Shared by every instance and raised in each Awake, so Start uses the count reached so far.
    /// </summary>
    public static int number = 0;

    private int alternateItemNumber = 0;
    private int originalItemNumber = 0;

    Image render;
    bool same = false;

	void Awake () {
        if (PlayerPrefs.GetString("CanshowCustomPopup", null) != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            gameObject.SetActive(false);
        }
        originalItemNumber = itemNumber;
        alternateItemNumber = itemNumber + 3;
        number++;
	}
	
	void Start () {
        // An even count switches to the slot three higher, e.g. itemNumber 1 becomes 4.
        if (number%2 == 0)
        {
            itemNumber = alternateItemNumber;
        }
        else
        {
            itemNumber = originalItemNumber;
        }
        render = GetComponent<Image>();
        ChangeIcon();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    WWW www;
    private Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();

    void ChangeIcon()
    {
        same = false;
        // A slot that points at this app itself is replaced by slot 7, for both the image and the
        // link.
        if (PlayerPrefs.GetString("Game" + itemNumber + "Url") == AdsIds.appId)
        {
            same = true;
        }
        if (!same)
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + itemNumber + "Url")));
        }
        else
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image7Url")));
        }
    }

    public void ImageClicked()
    {
        if (!same)
        {
            Application.OpenURL(PlayerPrefs.GetString("Game" + itemNumber + "Url"));
        }
        else
        {
            Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
        }

    }

    IEnumerator downloadImg(string url)
    {
        Texture2D texture = new Texture2D(1, 1);

        WWW www = new WWW(url);
        yield return www;
        // A failed download, such as with no network or an empty URL, shows the image's own sprite.
        if (!string.IsNullOrEmpty(www.error))
        {
            www.Dispose();
            yield break;
        }
        www.LoadImageIntoTexture(texture);
        www.Dispose();
        // Uses the whole downloaded texture with a centered pivot.
        Sprite image = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        render.overrideSprite = image;
    }
}
