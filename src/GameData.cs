using UnityEngine;

/// <summary>
/// All state lives in PlayerPrefs, and no setter here calls PlayerPrefs.Save, so writing to disk is
/// left to Unity or callers.
/// </summary>
public class GameData : MonoBehaviour {

	private static GameData instance;
	private GameData(){}

	public static GameData Instance
	{
		get {
			if(instance==null){
				// Created with new and attached to no GameObject, so no Unity callbacks run;
				// members only touch PlayerPrefs.
				instance=new GameData();
			}
			return instance;
		}
	}

	public int GetCoins(){
		int coin=PlayerPrefs.GetInt("coins", 0);
		return coin;
	}

	public void SetCoins(int coins)
	{
		PlayerPrefs.SetInt ("coins", coins);
	}


    public int GetPlayer()
    {
        int coin = PlayerPrefs.GetInt("Player", 0);
        return coin;
    }
    public int GetCurrentGunIndex()
    {
        int gunIndex = PlayerPrefs.GetInt("currentGun", 0);
        return gunIndex;
    }

    public void SetCurrentGunIndex(int gunIdex)
    {
        PlayerPrefs.SetInt("currentGun", gunIdex);
    }

    public void SetPlayer(int playerIndex)
    {
        PlayerPrefs.SetInt("Player", playerIndex);
    }

    public int GetGuns()
    {
        // Returns -1 when no gun index has been stored, unlike the other getters, which default to
        // 0.
        int index = PlayerPrefs.GetInt("Guns", -1);

        return index;
    }

    public void SetGuns(int GunIndex)
    {
        PlayerPrefs.SetInt("Guns",GunIndex);
    }

    /// <summary>
    /// Clears coins, guns, the purchased list and ammo, while player, current gun, settings, watch
    /// flags and "purchaseItem" stay.
    /// </summary>
    public void DeleteData()
    {
        PlayerPrefs.DeleteKey("coins");
        PlayerPrefs.DeleteKey("Guns");
        PlayerPrefs.DeleteKey("PurchasedItem");
        PlayerPrefs.DeleteKey("Ammo");
    }

    public int GetPurchasedPlayer()
    {
        // "purchaseItem" is a separate key from the "PurchasedItem" array below, and DeleteData
        // keeps it.
        int purchasedId= PlayerPrefs.GetInt("purchaseItem", 0);
        return purchasedId;
    }

    public void SetPurchasedPlayer(int itemId)
    {
        PlayerPrefs.SetInt("purchaseItem",itemId);
    }

    public int[] GetPurchaseItemList()
    {
        int[] items = PlayerPrefsX.GetIntArray("PurchasedItem", 0, 1);
        return items;
    }

    public void SetPurchasedItemList(int[] items)
    {
        PlayerPrefsX.SetIntArray("PurchasedItem", items);
    }

    public int getAmmo()
    {
        // A missing key reads as 0 ammo.
        int ammoCount2 = PlayerPrefs.GetInt("Ammo");
        return ammoCount2;
    }

    public void SetAmmo(int ammo)
    {
        PlayerPrefs.SetInt("Ammo", ammo);
    }

    public int GetWatchVideo1()
    {
        int value1 = PlayerPrefs.GetInt("GetWatchVideo1");
        return value1;
    }

    public int GetWatchVideo2()
    {
        int value2 = PlayerPrefs.GetInt("GetWatchVideo2");
        return value2;
    }

    public int GetWatchVideo3()
    {
        int value3 = PlayerPrefs.GetInt("GetWatchVideo3");
        return value3;
    }

    public int GetWatchVideo4()
    {
        int value4= PlayerPrefs.GetInt("GetWatchVideo4");
        return value4;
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
        int value2 = PlayerPrefs.GetInt("isFirstTimeRun");
        return value2;
    }

    public void SetFirstTimeRun(int value)
    {
        PlayerPrefs.SetInt("isFirstTimeRun", value);
    }


    public int GetToutial()
    {
        int value = PlayerPrefs.GetInt("Toturial");
        return value;
    }

    public void SetToutial(int num)
    {
        PlayerPrefs.SetInt("Toturial",num);
    }
    public int GetGraphicLevel()
    {
        int index = PlayerPrefs.GetInt("GraphicSetting", 0);
        return index;
    }
    public void SetGraphicLevel(int num)
    {
        PlayerPrefs.SetInt("GraphicSetting", num);
    }
}
