using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in, PlayerPrefs and several scripts keep static state, so each test starts a new
// scene with empty PlayerPrefs, as the game does on a first run.
public class ScriptTests
{
    public ScriptTests()
    {
        Engine.NewScene();
        PlayerPrefs.DeleteAll();
        Input.touches = new Touch[0];
    }

    [Fact]
    public void GameDataKeepsItsValuesAndDeleteDataClearsOnlyProgress()
    {
        GameData data = GameData.Instance;
        Assert.Equal(-1, data.GetGuns());
        Assert.Equal(new[] { 0 }, data.GetPurchaseItemList());
        data.SetCoins(50);
        data.SetGuns(2);
        data.SetAmmo(30);
        data.SetPlayer(1);
        data.SetCurrentGunIndex(3);
        data.SetPurchasedItemList(new[] { 4, 5 });
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        Assert.Equal(new[] { 4, 5 }, data.GetPurchaseItemList());

        data.DeleteData();
        Assert.Equal(0, data.GetCoins());
        Assert.Equal(-1, data.GetGuns());
        Assert.Equal(new[] { 0 }, data.GetPurchaseItemList());
        Assert.Equal(0, data.getAmmo());
        Assert.Equal(1, data.GetPlayer());
        Assert.Equal(3, data.GetCurrentGunIndex());
    }
}
