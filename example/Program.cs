// The start: does the host's part for the main menu (scene 0) and one wheat level (scene 1),
// building what each scene holds, running frames and making the clicks a player makes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

// Each Engine.Frame here covers 0.02 seconds times Time.timeScale, so five frames at a time scale
// of 1 move Time.time on by 0.1.
void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(0.02f); }

// Scene 0: the main menu.
Make<AdMander>("AdMander");
MenuManger menu = MainMenu();
// MainMenu already ran one frame, which started both the menu and the AdMander made before it.
// These two frames add only FixedUpdate and Update calls and any Invokes that fall due.
Frames(2);
Console.WriteLine($"Menu shown: {menu.CurrentMenu.name}; Level0 = {PlayerPrefs.GetInt("Level0")}, Level1 = {PlayerPrefs.GetInt("Level1")}");

menu.Next_Model();
Console.WriteLine($"Next skin: {menu.temp.mainTexture.name} previewed, label {menu.WorthText.text}, locked {menu.LockGun.activeSelf}");
menu.BuyBtn();
Console.WriteLine($"Buy with Cash {PlayerPrefs.GetInt("Cash")}: store menu open {menu.StoreMenu.gameObject.activeSelf}, player skin {menu.Palyermaterial.mainTexture.name}");
menu.AddCoin();
Console.WriteLine($"AddCoin: activity calls {string.Join(", ", AndroidJavaObject.Calls)}; Cash {PlayerPrefs.GetInt("Cash")}");
menu.Level_selected(1);
Console.WriteLine($"Level selected {PlayerPrefs.GetInt("MissionSelected")}: locked {menu.LockImage.activeSelf}, play button {menu.AcceptBtn.activeSelf}");
menu.Level_selected(0);
Console.WriteLine($"Level selected {PlayerPrefs.GetInt("MissionSelected")}: locked {menu.LockImage.activeSelf}, play button {menu.AcceptBtn.activeSelf}");
menu.Load_Level1();
// The load destroys every object whose root is not marked kept, the menu among them. The cast to
// bool tells whether the AdMander instance was kept.
Console.WriteLine($"Load_Level1: scene {Application.loadedLevel} loaded; AdMander kept {(bool)AdMander.Instance}");

// Scene 1: a wheat level.
gamplaymanager level = Make<gamplaymanager>("GameplayManager");
level.CurrentMenu = level.gamplaymenu = Make<Menu1>("GameplayMenu");
level.loadingmenu = Make<Menu1>("LoadingMenu");
CounteScript field = Make<CounteScript>("WheatField");
field.Result = Make<Image>("ProgressBar");
field.Progress = Make<Text>("ProgressText");
CuttingWheat[] crops = Enumerable.Range(0, 4).Select(i => Make<CuttingWheat>("Crop" + i, field.transform)).ToArray();
foreach (CuttingWheat crop in crops)
{
    crop.gameObject.AddComponent<SpriteRenderer>().size = new Vector2(1, 2.5f);
    crop.gameObject.AddComponent<Collider>();
}
Collider harvester = Make<Collider>("Harvester");
// In the wheat test only this tag cuts; a collider tagged Player leaves the crop and the bar
// untouched.
harvester.tag = "PlayerWheatCutting";
// These frames run OnEnable and Start on the new level objects before the first cut.
Frames(3);
foreach (CuttingWheat crop in crops)
{
    // SendMessage takes the place of the physics trigger and reaches every MonoBehaviour on the
    // crop.
    crop.gameObject.SendMessage("OnTriggerEnter", harvester);
    Frames(5);
    Console.WriteLine($"{crop.name} cut: y {crop.transform.position.y:0.00}, bar {field.Result.fillAmount:0.00}, text {field.Progress.text}, LevelCleared {GameManager.LevelCleared}");
}
// As in the in-level test, Next loads the scene after Application.loadedLevel and resets
// LevelCleared.
level.Next(level.CurrentMenu);
Console.WriteLine($"Next: scene {Application.loadedLevel} loaded; LevelCleared {GameManager.LevelCleared}");
