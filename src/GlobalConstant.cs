/*
 * Holds game-wide state as static fields that any script reads and writes directly; being static,
 * they keep their values across scene loads.
 */
using UnityEngine;

	public static class GlobalConstant
	{

    public static bool isAttack;
    public static bool shootPos;
    public static bool isGameOver;
    public static bool runOnFire;

    public static bool isShootControlOn;
    public static bool isRife;
    public static bool isPistol;

    /// <summary>
    /// Static ints without an initializer, like this and ammoCount, start at 0.
    /// </summary>
    public static int CurrrentGun;
    public static bool isSwitchButtonPress;
    public static bool isReloadingTime;

    public static float firtFireTime=0.8f;
    


    /// <summary>
    /// Both healths start at 100 and nothing in this class resets them.
    /// </summary>
    public static float playerHealth = 100f;
    public static float enemyHealth = 100f;
    public static float HpDecRatioPlayer = 2f;
    public static float HpDecRatioEnemy = 100f;
    public static float hitPower = 5f;

    public static bool isEnemyFight;
    /// <summary>
    /// Starts true, where the other flags default to false.
    /// </summary>
    public static bool isFightControlOn=true;

    public static bool isFastRunnig;

    public static float playerStamina;

    public static bool isOnGunShopingPoint;

    public static bool isbuyItem;

    public static int ammoCount;

    public static bool isAmmoOut;

    public static bool isguide;

    public static bool isChangeControllToFire;

    public static bool isPause;

    public static bool isOnVehicle;

    /// <summary>
    /// Starts at 1, where the other ints start at 0.
    /// </summary>
    public static int watchVideo=1;

    public static bool isHumanFireOnCar;

    public static bool enemyOnFront;

    public static bool isFireing;
	
    //Car
    public static bool inCar;
    public static bool InAPP;

    public static bool isGunStor;


    public static bool policeManActive;

    public static bool isOnBike;

    public static bool canRepair;

    //------Level Selection;-------
    public static int currentLevel;
	}
