/*
 * Lets the player pick a level: Start unlocks the buttons allowed by PlayerPrefs UnlockLevel, and
 * a click records the level in GlobalConstant.currentLevel and opens the mission objective.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionController : MonoBehaviour {

   public Button[] levelButtons;
   public GameObject[] locksImg;

    //-----Unlock level Screen 
   int unlocklevel;
   public GameObject missionObjective;

    int currentlevel;

    //Back Menu
    public GameObject weaponMenu;
    void Start()
   {
       currentlevel = PlayerPrefs.GetInt("selectedlevel", 1);

        unlocklevel = PlayerPrefs.GetInt("UnlockLevel", 1);
       UnloackLevel();
       Debug.Log("Current Level " + currentlevel + " &Unlock Level" + unlocklevel);
   }
	
    void UnloackLevel()
    {
        unlocklevel = PlayerPrefs.GetInt("UnlockLevel", 1);

        // Unlocks indices 0 to UnlockLevel-1, e.g. 3 unlocks the first three; both arrays need at
        // least that many entries, matched by index.
        for (int i = 0; i <= unlocklevel - 1; i++)
        {
            Debug.Log(unlocklevel + "& Current Level" + currentlevel);
            levelButtons[i].interactable = true;
            locksImg[i].SetActive(false);
        }
    }

    public void levelBtnClick(int levelnum)
    {
        missionObjective.SetActive(true);
        GlobalConstant.currentLevel = levelnum;
    }


    public void BtnBack()
    {
        weaponMenu.SetActive(true);
        this.gameObject.SetActive(false);
    }
}
