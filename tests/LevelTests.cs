/*
 * Each test builds its objects inactive, wires the fields, activates them and runs a frame, then
 * calls the handlers as buttons would and checks which objects are active and what state the
 * handlers left. The first test goes from unlocked levels to going back, and the second covers
 * AnimateButton with and without a purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void LevelSelectionOpensUnlockedLevelsStartsALevelAndGoesBack()
    {
        // With 3 unlocked and 5 buttons, indices 0 to 2 should open and 3 and 4 stay locked, the
        // boundary checked by i < 3.
        PlayerPrefs.SetInt("UnlockLevel", 3);
        GameObject screen = Inactive("Level Selection");
        LevelSelectionController selection = screen.AddComponent<LevelSelectionController>();
        selection.levelButtons = new Button[5];
        selection.locksImg = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            selection.levelButtons[i] = new GameObject("Level").AddComponent<Button>();
            // False at first, so a true can come only from the controller.
            selection.levelButtons[i].interactable = false;
            selection.locksImg[i] = new GameObject("Lock");
        }
        selection.missionObjective = Inactive("Mission Objective");
        selection.weaponMenu = Inactive("Weapon Menu");
        screen.SetActive(true);
        Frames(1);
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal(i < 3, selection.levelButtons[i].interactable);
            Assert.Equal(i >= 3, selection.locksImg[i].activeSelf);
        }

        selection.levelBtnClick(2);
        Assert.True(selection.missionObjective.activeSelf);
        Assert.Equal(2, GlobalConstant.currentLevel);
        selection.BtnBack();
        Assert.True(selection.weaponMenu.activeSelf);
        Assert.False(screen.activeSelf);
    }

    static AnimateButton Button(bool isSelectButton)
    {
        GameObject go = Inactive("Button");
        AnimateButton button = go.AddComponent<AnimateButton>();
        button.nextButton = Inactive("Next Button");
        button.isSelectButton = isSelectButton;
        go.SetActive(true);
        return button;
    }

    [Fact]
    public void AnimateButtonRevealsItsNextButtonAndASelectButtonOnlyOncePurchased()
    {
        AnimateButton plain = Button(false);
        AnimateButton select = Button(true);
        plain.enableNextButton();
        select.enableNextButton();
        Assert.True(plain.nextButton.activeSelf);
        Assert.False(select.nextButton.activeSelf);
        // Store.isThisPurchased is static, so this value outlives the test.
        Store.isThisPurchased = true;
        select.enableNextButton();
        Assert.True(select.nextButton.activeSelf);
    }
}
