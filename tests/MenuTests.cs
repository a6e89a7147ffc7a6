using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void GetSplashLinkStoresThePopupFlagAndSevenSlotsAndNothingFromAnUnreadableUrl()
    {
        // A file that does not exist leaves the WWW with an error and no bytes, and nothing may be
        // stored.
        GetSplashLink.mainServerUrl = "file:///no/such/splash.plist";
        Inactive("Splash").AddComponent<GetSplashLink>().gameObject.SetActive(true);
        Frames(1);
        // The null default tells an unset key from an empty string.
        Assert.Null(PlayerPrefs.GetString("CanshowCustomPopup", null));

        // A boolean entry comes first, so the reading must step over a value with no text before
        // it reaches the popup flag.
        string entries = "<key>Updated</key><false/><key>CanshowCustomPopup</key><string>YES</string>";
        for (int i = 1; i <= 7; i++)
            entries += "<key>Game" + i + "Url</key><string>game" + i + "</string><key>Image" + i + "Url</key><string>image" + i + "</string>";
        GetSplashLink.mainServerUrl = PlistFile(entries);
        Inactive("Splash").AddComponent<GetSplashLink>().gameObject.SetActive(true);
        Frames(1);
        Assert.Equal("YES", PlayerPrefs.GetString("CanshowCustomPopup"));
        for (int i = 1; i <= 7; i++)
        {
            Assert.Equal("game" + i, PlayerPrefs.GetString("Game" + i + "Url"));
            Assert.Equal("image" + i, PlayerPrefs.GetString("Image" + i + "Url"));
        }
    }

    /// <summary>
    /// CanRate alone, followed by another key, and after boolean, real and date values: neither its
    /// place nor the others' types may matter.
    /// </summary>
    [Theory]
    [InlineData("<key>CanRate</key><integer>1</integer>")]
    [InlineData("<key>CanRate</key><integer>1</integer><key>Next</key><string>x</string>")]
    [InlineData("<key>Asked</key><true/><key>Score</key><real>4.5</real><key>Since</key><date>2026-01-01T00:00:00Z</date><key>CanRate</key><integer>1</integer>")]
    public void RatingStoresCanRateWhateverItsPlaceAndTheTypesOfTheOtherValues(string entries)
    {
        GameObject go = Inactive("Rating");
        go.AddComponent<Rating>().serverUrl = PlistFile(entries);
        go.SetActive(true);
        Frames(1);
        Assert.Equal("1", PlayerPrefs.GetString("CanRate"));
    }

    [Theory]
    [InlineData("YES", true)]
    [InlineData("NO", false)]
    public void CheckRatingShowsThePopupOnlyForYes(string canShow, bool shown)
    {
        PlayerPrefs.SetString("CanshowCustomPopup", canShow);
        GameObject popup = Inactive("Incentive Rating");
        GameObject go = Inactive("Check Rating");
        go.AddComponent<CheckRating>().incentiveRating = popup;
        go.SetActive(true);
        Frames(1);
        Assert.Equal(shown, popup.activeSelf);
    }

    [Fact]
    public void IncentiveRateClickOpensTheStoreAndAddsTheRewardToGameDataCoins()
    {
        // Starting from 5, the expected 1005 shows the reward is added to the coins, not assigned.
        GameData.Instance.SetCoins(5);
        GameObject popup = Inactive("Incentive Rating");
        IncentiveRate rate = popup.AddComponent<IncentiveRate>();
        popup.SetActive(true);
        rate.Clicked();
        Assert.Equal(AdsIds.appId, Application.openedURL);
        Assert.Equal(1, PlayerPrefs.GetInt("AlreadyRated"));
        Assert.Equal(1005, GameData.Instance.GetCoins());
        Assert.False(popup.activeSelf);
    }

    [Fact]
    public void LanguageDropdownAppliesTheSavedLanguageAtStartAndStoresAndAppliesAChange()
    {
        // Saved before the object wakes, so the language has to be applied during waking or Start,
        // without any dropdown change.
        PlayerPrefs.SetInt("Language", (int)LanguageDDController.Language.Japanese);
        GameObject go = Inactive("Language");
        Dropdown dropdown = go.AddComponent<Dropdown>();
        go.AddComponent<LanguageDDController>().dropDown = dropdown;
        go.SetActive(true);
        Frames(1);
        Assert.Equal("Japanese", LocalizationManager.CurrentLanguage);

        dropdown.value = (int)LanguageDDController.Language.Korean;
        Assert.Equal(3, PlayerPrefs.GetInt("Language"));
        Assert.Equal("Korean", LocalizationManager.CurrentLanguage);
    }

    [Fact]
    public void SetLanguageAppliesOnlyALanguageOfTheSource()
    {
        SetLanguage set = Inactive("Language Button").AddComponent<SetLanguage>();
        set._Language = "Spanish";
        set.gameObject.SetActive(true);
        set.OnClick();
        Assert.Equal("Spanish", LocalizationManager.CurrentLanguage);
        set._Language = "Klingon";
        set.OnClick();
        Assert.Equal("Spanish", LocalizationManager.CurrentLanguage);
    }

    [Fact]
    public void ScriptLocalizationReadsTheTermInTheCurrentLanguage()
    {
        Assert.Equal("Play", ScriptLocalization.Get("Play"));
        LocalizationManager.CurrentLanguage = "Spanish";
        Assert.Equal("Jugar", ScriptLocalization.Get("Play"));
    }

    static void Slots()
    {
        for (int i = 1; i <= 7; i++)
        {
            PlayerPrefs.SetString("Game" + i + "Url", "game" + i);
            PlayerPrefs.SetString("Image" + i + "Url", PngFile(i));
        }
    }

    static GameObject Icon<T>() where T : MonoBehaviour, new()
    {
        GameObject go = Inactive("More Games");
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        go.AddComponent<T>();
        return go;
    }

    static int IconSlot(GameObject icon)
    {
        // The tests match this width to a slot number, so each slot's PNG from PngFile reads as
        // that many pixels wide.
        return icon.GetComponent<Image>().overrideSprite.texture.width;
    }

    [Fact]
    public void MoreGamesForEndShowsItsSlotOnlyWhenAllowedAndSlotSevenForThisApp()
    {
        Slots();
        PlayerPrefs.SetString("CanshowCustomPopup", "NO");
        GameObject hidden = Icon<MoreGamesForEnd>();
        hidden.SetActive(true);
        // Checked before any frame: with the flag NO the icon deactivates itself while waking.
        Assert.False(hidden.activeSelf);
        PlayerPrefs.SetString("CanshowCustomPopup", "YES");
        PlayerPrefs.SetInt("RemoveAds", 1);
        hidden = Icon<MoreGamesForEnd>();
        hidden.SetActive(true);
        Assert.False(hidden.activeSelf);

        PlayerPrefs.SetInt("RemoveAds", 0);
        PlayerPrefs.SetString("Game3Url", AdsIds.appId);
        foreach (int item in new[] { 2, 3 })
        {
            // number is static, shared by every MoreGamesForEnd, so it is reset before each icon.
            MoreGamesForEnd.number = 0;
            GameObject icon = Icon<MoreGamesForEnd>();
            icon.GetComponent<MoreGamesForEnd>().itemNumber = item;
            icon.SetActive(true);
            Frames(1);
            // Item 2 shows slot 2; Game3Url is this app's own link, so item 3 shows slot 7
            // instead.
            int slot = item == 2 ? 2 : 7;
            Assert.Equal(slot, IconSlot(icon));
            icon.GetComponent<MoreGamesForEnd>().ImageClicked();
            Assert.Equal("game" + slot, Application.openedURL);
        }
    }

    [Fact]
    public void MoreGamesForMenuTurnsSlotsEveryFifteenSecondsAndDragsAndCloses()
    {
        Slots();
        PlayerPrefs.SetString("CanshowCustomPopup", "YES");
        GameObject icon = Icon<MoreGamesForMenu>();
        icon.SetActive(true);
        MoreGamesForMenu menu = icon.GetComponent<MoreGamesForMenu>();
        for (int i = 0; i < 6; i++)
        {
            int slot = IconSlot(icon);
            menu.ImageClicked();
            Assert.Equal("game" + slot, Application.openedURL);
            // Taking 0.5 as each frame's length, 29 frames make 14.5 s and the icon keeps its
            // slot; the 30th reaches 15 s and turns it.
            Frames(29, 0.5f);
            Assert.Equal(slot, IconSlot(icon));
            Frames(1, 0.5f);
            // Slots turn 1 to 6 and back: slot 6 gives 6 % 6 + 1 = 1, so slot 7 is never in this
            // rotation.
            Assert.Equal(slot % 6 + 1, IconSlot(icon));
        }

        menu.BeginDrag();
        Assert.False(icon.GetComponent<Button>().enabled);
        Input.touches = new[] { Moved(300, 400, 0, 0) };
        menu.Drag();
        // The icon follows the first touch, placed at its screen position with z 0.
        Assert.Equal(new Vector3(300, 400, 0), icon.transform.position);
        menu.EndDrag();
        Assert.True(icon.GetComponent<Button>().enabled);
        menu.Cross();
        Assert.False(icon.activeSelf);
    }
}
