// The host's part, done here as the engine does it in the game: it builds the objects a scene
// holds, inactive, adds the scripts with their inspector fields wired, activates them, then runs
// frames and feeds what a player does, printing what each script did. No game logic lives here.
// Usage: dotnet run --project example -- SERVER_URL
using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

string server = args[0].TrimEnd('/');
// Each Engine.Frame adds this to Time.time, so 50 frames make one second of game time, the spacing
// the fade printouts below depend on.
const float dt = 0.02f;
Screen.height = 1920;

// Menu scene
GetSplashLink.mainServerUrl = server + "/splash.plist";
// Inactive so that adding the scripts does not wake them: the static URL and the serverUrl field
// are both set before SetActive runs Awake and OnEnable.
GameObject loader = Inactive("Splash");
loader.AddComponent<GetSplashLink>();
loader.AddComponent<Rating>().serverUrl = server + "/rating.plist";
loader.SetActive(true);
Engine.Frame(dt);
// GetString gives "" for a key never set, so a server that cannot be read prints these values
// empty.
Console.WriteLine("GetSplashLink: CanshowCustomPopup " + PlayerPrefs.GetString("CanshowCustomPopup") + ", Game1Url " + PlayerPrefs.GetString("Game1Url") + ", Image7Url " + PlayerPrefs.GetString("Image7Url"));
Console.WriteLine("Rating: CanRate " + PlayerPrefs.GetString("CanRate"));

GameObject popup = Inactive("Incentive Rating");
IncentiveRate incentive = popup.AddComponent<IncentiveRate>();
GameObject checker = Inactive("Check Rating");
checker.AddComponent<CheckRating>().incentiveRating = popup;
GameObject language = Inactive("Language");
Dropdown dropdown = language.AddComponent<Dropdown>();
language.AddComponent<LanguageDDController>().dropDown = dropdown;
SetLanguage japanese = Inactive("Japanese").AddComponent<SetLanguage>();
japanese._Language = "Japanese";
GameObject menuIcon = Inactive("More Games Menu");
menuIcon.AddComponent<Image>();
menuIcon.AddComponent<Button>();
MoreGamesForMenu forMenu = menuIcon.AddComponent<MoreGamesForMenu>();
GameObject endIcon = Inactive("More Games End");
endIcon.AddComponent<Image>();
endIcon.AddComponent<Button>();
MoreGamesForEnd forEnd = endIcon.AddComponent<MoreGamesForEnd>();
// MenuTests expects item 2 to show slot 2, or slot 7 when the item's game URL is AdsIds.appId.
forEnd.itemNumber = 2;
// Every field is wired before this loop, so no script wakes to a missing reference; each object
// gets Awake then OnEnable, in array order.
foreach (GameObject go in new[] { popup, checker, language, japanese.gameObject, menuIcon, endIcon })
    go.SetActive(true);
// Start runs for the new behaviours; the splash object is still in the scene, so its scripts get
// Update again but no second Start.
Engine.Frame(dt);
Console.WriteLine("CheckRating: popup active " + popup.activeSelf);
incentive.Clicked();
Console.WriteLine("IncentiveRate: AlreadyRated " + PlayerPrefs.GetInt("AlreadyRated") + ", coins " + GameData.Instance.GetCoins() + ", popup active " + popup.activeSelf);
dropdown.value = (int)LanguageDDController.Language.Spanish;
Console.WriteLine("LanguageDDController: Language " + PlayerPrefs.GetInt("Language") + ", current " + LocalizationManager.CurrentLanguage + ", \"Play\" reads " + ScriptLocalization.Get("Play"));
japanese.OnClick();
Console.WriteLine("SetLanguage: current " + LocalizationManager.CurrentLanguage + ", \"Play\" reads " + ScriptLocalization.Get("Play"));
// Application.openedURL keeps only the last URL opened, so each line is printed right after its
// own click.
forMenu.ImageClicked();
Console.WriteLine("MoreGamesForMenu: icon " + IconSize(menuIcon) + ", opened " + Application.openedURL);
forEnd.ImageClicked();
Console.WriteLine("MoreGamesForEnd: icon " + IconSize(endIcon) + ", opened " + Application.openedURL);

// Level selection scene
Engine.NewScene();
PlayerPrefs.SetInt("UnlockLevel", 2);
GameObject levels = Inactive("Level Selection");
LevelSelectionController selection = levels.AddComponent<LevelSelectionController>();
selection.levelButtons = new Button[4];
selection.locksImg = new GameObject[4];
for (int i = 0; i < 4; i++)
{
    selection.levelButtons[i] = new GameObject("Level " + (i + 1)).AddComponent<Button>();
    // Each button starts not interactable and each lock active, so any change printed below comes
    // from the controller.
    selection.levelButtons[i].interactable = false;
    selection.locksImg[i] = new GameObject("Lock " + (i + 1));
}
selection.missionObjective = Inactive("Mission Objective");
selection.weaponMenu = Inactive("Weapon Menu");
AnimateButton plainButton = Inactive("Play Button").AddComponent<AnimateButton>();
plainButton.nextButton = Inactive("Next Button");
AnimateButton selectButton = Inactive("Select Button").AddComponent<AnimateButton>();
selectButton.nextButton = Inactive("Buy Next Button");
selectButton.isSelectButton = true;
foreach (GameObject go in new[] { levels, plainButton.gameObject, selectButton.gameObject })
    go.SetActive(true);
Engine.Frame(dt);
for (int i = 0; i < 4; i++)
    Console.WriteLine("LevelSelectionController: level " + (i + 1) + " interactable " + selection.levelButtons[i].interactable + ", lock active " + selection.locksImg[i].activeSelf);
selection.levelBtnClick(2);
Console.WriteLine("LevelSelectionController: mission objective active " + selection.missionObjective.activeSelf + ", currentLevel " + GlobalConstant.currentLevel);
selection.BtnBack();
Console.WriteLine("LevelSelectionController: weapon menu active " + selection.weaponMenu.activeSelf + ", screen active " + levels.activeSelf);
// Store.isThisPurchased is never set here, so by LevelTests the select button's next button should
// stay inactive.
plainButton.enableNextButton();
selectButton.enableNextButton();
Console.WriteLine("AnimateButton: next of plain active " + plainButton.nextButton.activeSelf + ", next of select active " + selectButton.nextButton.activeSelf);

// Play scene
Engine.NewScene();
GameObject player = Inactive("Player");
CollisionDetector detector = player.AddComponent<CollisionDetector>();
detector.rewardText = Inactive("Reward Text");
GameObject coin = Inactive("Coin");
coin.tag = "coin";
coin.AddComponent<Collider>();
coin.AddComponent<Coin>();
GameObject board = Inactive("Board");
board.tag = "boards";
board.AddComponent<Rigidbody>().isKinematic = true;
GameObject target = new GameObject("Target");
GameObject orbitCamera = Inactive("Main Camera");
orbitCamera.transform.position = new Vector3(0, 0, -10);
orbitCamera.AddComponent<CameraMovement>().target = target.transform;
GameObject followCamera = Inactive("Follow Camera");
GameObject spot = new GameObject("Camera Spot");
// The follow camera starts at the origin, about 11.18 units from this spot: the root of 5² + 10².
spot.transform.position = new Vector3(0, 5, -10);
followCamera.AddComponent<LerpCamera>().target = spot.transform;
GameObject fader = Inactive("White Screen");
FadeInFadeOut fade = fader.AddComponent<FadeInFadeOut>();
fade.whiteScreen = fader.AddComponent<Image>();
foreach (GameObject go in new[] { player, coin, board, orbitCamera, followCamera, fader })
    go.SetActive(true);
Engine.Frame(dt);

int coinsBefore = GameData.Instance.GetCoins();
// SendMessage calls the named method on each of the player's components that has it, private ones
// too, with the coin's Collider; components without it are skipped.
player.SendMessage("OnTriggerEnter", coin.GetComponent<Collider>());
player.SendMessage("OnCollisionEnter", new Collision { gameObject = board });
Console.WriteLine("CollisionDetector: coin active " + coin.activeSelf + ", reward text active " + detector.rewardText.activeSelf + ", coins " + coinsBefore + " -> " + GameData.Instance.GetCoins() + ", board kinematic " + board.GetComponent<Rigidbody>().isKinematic);
float hidden = 0;
while (!coin.activeSelf)
{
    Engine.Frame(dt);
    hidden += dt;
}
Console.WriteLine("Coin: shown again after " + hidden.ToString("F2") + " s");

// Input.touches stays as set across frames, so all 30 frames see this one-finger drag 40 pixels to
// the right.
Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(500, 1500), deltaPosition = new Vector2(40, 0), deltaTime = dt } };
Frames(30);
Console.WriteLine("CameraMovement: after a drag at " + orbitCamera.transform.position + ", " + Vector3.Distance(orbitCamera.transform.position, target.transform.position).ToString("F2") + " from the target");
// Two fingers moving apart: their previous positions, 420 and 580, were 160 pixels apart, and now
// they are 200 apart.
Input.touches = new[]
{
    new Touch { phase = TouchPhase.Moved, position = new Vector2(400, 1000), deltaPosition = new Vector2(-20, 0), deltaTime = dt },
    new Touch { phase = TouchPhase.Moved, position = new Vector2(600, 1000), deltaPosition = new Vector2(20, 0), deltaTime = dt },
};
Frames(30);
Input.touches = new Touch[0];
Console.WriteLine("CameraMovement: after a pinch " + Vector3.Distance(orbitCamera.transform.position, target.transform.position).ToString("F2") + " from the target");
Console.WriteLine("LerpCamera: at " + followCamera.transform.position + ", " + Vector3.Distance(followCamera.transform.position, spot.transform.position).ToString("F2") + " from its target");

Console.WriteLine("FadeInFadeOut: alpha after Start " + fade.whiteScreen.canvasRenderer.GetAlpha());
fade.FadeIn();
Console.WriteLine("FadeInFadeOut: alpha after FadeIn " + fade.whiteScreen.canvasRenderer.GetAlpha());
fade.FadeOut();
Frames(50);
Console.WriteLine("FadeInFadeOut: alpha 1 s after FadeOut " + fade.whiteScreen.canvasRenderer.GetAlpha().ToString("F2"));
Frames(50);
Console.WriteLine("FadeInFadeOut: alpha 2 s after FadeOut " + fade.whiteScreen.canvasRenderer.GetAlpha().ToString("F2"));

GameData data = GameData.Instance;
data.SetGuns(1);
data.SetPurchasedItemList(new[] { 0, 2 });
Console.WriteLine("GameData: coins " + data.GetCoins() + ", guns " + data.GetGuns() + ", purchased " + string.Join(",", data.GetPurchaseItemList()));

// A scene object as the engine loads it: inactive until its fields are set.
static GameObject Inactive(string name)
{
    // The constructor registers the object with Engine and adds its Transform; deactivating it
    // before any script is added defers Awake and OnEnable to the caller's SetActive(true).
    GameObject go = new GameObject(name);
    go.SetActive(false);
    return go;
}

static void Frames(int count)
{
    for (int i = 0; i < count; i++)
        Engine.Frame(dt);
}

static string IconSize(GameObject icon)
{
    Texture2D texture = icon.GetComponent<Image>().overrideSprite.texture;
    return texture.width + "x" + texture.height;
}
