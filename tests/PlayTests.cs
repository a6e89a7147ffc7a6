using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : SceneTest
{
    [Fact]
    public void CollisionDetectorPicksUpCoinsAndFreesBoards()
    {
        // Starting at 5 and expecting 15 means one coin pickup is expected to add 10.
        GameData.Instance.SetCoins(5);
        // The player stays inactive until rewardText is assigned, so the detector has its field
        // when it starts.
        GameObject player = Inactive("Player");
        CollisionDetector detector = player.AddComponent<CollisionDetector>();
        detector.rewardText = Inactive("Reward Text");
        GameObject coin = new GameObject("Coin");
        coin.tag = "coin";
        GameObject board = new GameObject("Board");
        board.tag = "boards";
        board.AddComponent<Rigidbody>().isKinematic = true;
        player.SetActive(true);
        // SendMessage calls the handler by name, passing a Collider that sits on the coin object.
        player.SendMessage("OnTriggerEnter", coin.AddComponent<Collider>());
        player.SendMessage("OnCollisionEnter", new Collision { gameObject = board });
        Assert.False(coin.activeSelf);
        Assert.True(detector.rewardText.activeSelf);
        Assert.Equal(15, GameData.Instance.GetCoins());
        Assert.False(board.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void CoinShowsItselfAgainAfterAPickup()
    {
        GameObject coin = Inactive("Coin");
        coin.AddComponent<Coin>();
        coin.SetActive(true);
        // Timing: the coin is expected to stay hidden after 0.3 s and be back by 0.6 s of frame
        // time.
        Frames(1, 0.1f);
        coin.SetActive(false);
        Frames(3, 0.1f);
        Assert.False(coin.activeSelf);
        Frames(3, 0.1f);
        Assert.True(coin.activeSelf);
    }

    [Fact]
    public void CameraMovementTurnsOnUpperDragsOnlyAndZoomsWithinItsLimits()
    {
        GameObject go = Inactive("Camera");
        go.transform.position = new Vector3(0, 0, -10);
        CameraMovement orbit = go.AddComponent<CameraMovement>();
        orbit.minDistance = 2;
        orbit.maxDistance = 8;
        go.SetActive(true);
        Assert.Equal("Cam Target", orbit.target.gameObject.name);
        // With identity rotation the camera faces +z, so a target 5 units ahead of z = -10 sits at
        // z = -5.
        Assert.Equal(new Vector3(0, 0, -5), orbit.target.position);

        // Screen.height is 1920 from the base class, so a drag at y = 300 is low on the screen and
        // must not rotate, while y = 1500 must.
        Input.touches = new[] { Moved(500, 300, 40, 10) };
        Frames(20);
        Assert.True(go.transform.rotation == Quaternion.identity);
        Input.touches = new[] { Moved(500, 1500, 40, 10) };
        Frames(20);
        Assert.False(go.transform.rotation == Quaternion.identity);
        // Orbiting keeps the 5-unit distance to the target.
        Assert.Equal(5, Vector3.Distance(go.transform.position, orbit.target.position), 3);

        // Two fingers moving apart must zoom in until the distance clamps at minDistance 2; moving
        // together clamps at maxDistance 8.
        Input.touches = new[] { Moved(400, 1000, -20, 0), Moved(600, 1000, 20, 0) };
        Frames(300);
        Assert.Equal(2, Vector3.Distance(go.transform.position, orbit.target.position), 2);
        Input.touches = new[] { Moved(480, 1000, 20, 0), Moved(520, 1000, -20, 0) };
        Frames(300);
        Assert.Equal(8, Vector3.Distance(go.transform.position, orbit.target.position), 2);
    }

    [Fact]
    public void CameraMovementKeepsAPlacedCamerasLeftwardYawAndUpwardPitchOnTheFirstDrag()
    {
        GameObject go = Inactive("Camera");
        // Negative x pitches up and negative y yaws left; a 1-pixel drag must leave the facing
        // within 1 degree.
        Quaternion placed = Quaternion.Euler(-20, -30, 0);
        go.transform.rotation = placed;
        go.AddComponent<CameraMovement>();
        go.SetActive(true);
        Input.touches = new[] { Moved(500, 1500, 1, 0) };
        Frames(20);
        Assert.InRange(Vector3.Angle(go.transform.forward, placed * Vector3.forward), 0, 1);
    }

    [Fact]
    public void LerpCameraMovesPartOfTheWayEachFrameWithoutPassingItsTarget()
    {
        GameObject spot = new GameObject("Camera Spot");
        spot.transform.position = new Vector3(0, 0, 10);
        GameObject go = Inactive("Camera");
        go.AddComponent<LerpCamera>().target = spot.transform;
        go.SetActive(true);
        Frames(1);
        // One 0.02 s frame moves 0.6 of the 10-unit gap, a 6% share.
        Assert.Equal(0.6f, go.transform.position.z, 4);
        Frames(300);
        // The upper bound of 10 checks the camera never overshoots the spot.
        Assert.InRange(go.transform.position.z, 9.9f, 10f);
    }

    [Fact]
    public void FadeInFadeOutShowsTheScreenAtOnceAndFadesItOverTwoSeconds()
    {
        GameObject go = Inactive("White Screen");
        FadeInFadeOut fade = go.AddComponent<FadeInFadeOut>();
        Image image = fade.whiteScreen = go.AddComponent<Image>();
        go.SetActive(true);
        Frames(1);
        Assert.Equal(0, image.canvasRenderer.GetAlpha());
        fade.FadeIn();
        // FadeIn sets alpha 3 at once, with no frames run.
        Assert.Equal(3, image.canvasRenderer.GetAlpha());
        fade.FadeOut();
        Frames(50);
        // 50 frames of 0.02 s is 1 s, half the fade: alpha drops linearly from 3 to 1.5, then to 0
        // after 2 s.
        Assert.Equal(1.5f, image.canvasRenderer.GetAlpha(), 2);
        Frames(50);
        Assert.Equal(0, image.canvasRenderer.GetAlpha(), 2);
    }

    [Fact]
    public void GameDataKeepsItsValuesAndDeleteDataClearsOnlyProgress()
    {
        GameData data = GameData.Instance;
        // Cleared prefs give -1 guns and a purchase list of just item 0.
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
        // DeleteData resets coins, guns, purchases and ammo but keeps the chosen player and gun
        // index.
        Assert.Equal(3, data.GetCurrentGunIndex());
    }
}
