/*
 * Keeps the player's progress in PlayerPrefs behind get and set pairs reached through the shared
 * GameData.Instance; the object holds no data itself, so every read goes to the stored value.
 * Getters given a default return it for a key never written, and the rest return 0. Nothing here
 * calls PlayerPrefs.Save.
 */
using UnityEngine;

public class GameData : MonoBehaviour {

	private static GameData instance;
	private GameData(){}

	/// <summary>
	/// Created on first access and reused for every later call.
	/// </summary>
	public static GameData Instance
	{
		get {
			if(instance==null){
				instance=new GameData();
			}
			return instance;
		}
	}

	public int GetCoins(){
		return PlayerPrefs.GetInt("coins", 0);
	}

	public void SetCoins(int coins)
	{
		PlayerPrefs.SetInt ("coins", coins);
	}


    public int GetPlayer()
    {
        return PlayerPrefs.GetInt("Player", 0);
    }
    public int GetCurrentGunIndex()
    {
        return PlayerPrefs.GetInt("currentGun", 0);
    }

    public void SetCurrentGunIndex(int gunIdex)
    {
        PlayerPrefs.SetInt("currentGun", gunIdex);
    }

    public void SetPlayer(int playerIndex)
    {
        PlayerPrefs.SetInt("Player", playerIndex);
    }

    /// <summary>
    /// Returns -1, not 0, when no value has been stored.
    /// </summary>
    public int GetGuns()
    {
        return PlayerPrefs.GetInt("Guns", -1);
    }

    public void SetGuns(int GunIndex)
    {
        PlayerPrefs.SetInt("Guns",GunIndex);
    }

    /// <summary>
    /// Clears coins, guns, the purchased-item list and ammo only; the player, current gun,
    /// purchaseItem, video, first-run, tutorial and graphics keys stay.
    /// </summary>
    public void DeleteData()
    {
        PlayerPrefs.DeleteKey("coins");
        PlayerPrefs.DeleteKey("Guns");
        PlayerPrefs.DeleteKey("PurchasedItem");
        PlayerPrefs.DeleteKey("Ammo");
    }

    /// <summary>
    /// Uses key purchaseItem, separate from the PurchasedItem list below, and DeleteData does not
    /// remove it.
    /// </summary>
    public int GetPurchasedPlayer()
    {
        return PlayerPrefs.GetInt("purchaseItem", 0);
    }

    public void SetPurchasedPlayer(int itemId)
    {
        PlayerPrefs.SetInt("purchaseItem",itemId);
    }

    /// <summary>
    /// Stored through PlayerPrefsX under PurchasedItem; SetPurchasedItemList replaces the whole
    /// array.
    /// </summary>
    public int[] GetPurchaseItemList()
    {
        return PlayerPrefsX.GetIntArray("PurchasedItem", 0, 1);
    }

    public void SetPurchasedItemList(int[] items)
    {
        PlayerPrefsX.SetIntArray("PurchasedItem", items);
    }

    public int getAmmo()
    {
        return PlayerPrefs.GetInt("Ammo");
    }

    public void SetAmmo(int ammo)
    {
        PlayerPrefs.SetInt("Ammo", ammo);
    }

    /// <summary>
    /// The four video flags sit under keys GetWatchVideo1 to GetWatchVideo4 and read 0 until set.
    /// </summary>
    public int GetWatchVideo1()
    {
        return PlayerPrefs.GetInt("GetWatchVideo1");
    }

    public int GetWatchVideo2()
    {
        return PlayerPrefs.GetInt("GetWatchVideo2");
    }

    public int GetWatchVideo3()
    {
        return PlayerPrefs.GetInt("GetWatchVideo3");
    }

    public int GetWatchVideo4()
    {
        return PlayerPrefs.GetInt("GetWatchVideo4");
    }

    public void SetWatchVideo1(int value)
    {
        PlayerPrefs.SetInt("GetWatchVideo1",value);
    }

    public void SetWatchVideo2(int value)
    {
        PlayerPrefs.SetInt("GetWatchVideo2",value);
    }

    public void SetWatchVideo3(int value)
    {
        PlayerPrefs.SetInt("GetWatchVideo3",value);
    }

    public void SetWatchVideo4(int value)
    {
        PlayerPrefs.SetInt("GetWatchVideo4", value);
    }
    public int GetFirestTimeRun()
    {
        return PlayerPrefs.GetInt("isFirstTimeRun");
    }

    public void SetFirstTimeRun(int value)
    {
        PlayerPrefs.SetInt("isFirstTimeRun", value);
    }


    public int GetToutial()
    {
        return PlayerPrefs.GetInt("Toturial");
    }

    public void SetToutial(int num)
    {
        PlayerPrefs.SetInt("Toturial",num);
    }
    public int GetGraphicLevel()
    {
        return PlayerPrefs.GetInt("GraphicSetting", 0);
    }
    public void SetGraphicLevel(int num)
    {
        PlayerPrefs.SetInt("GraphicSetting", num);
    }
}
