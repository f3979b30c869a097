// The start: does the host's part for the main menu (scene 0) and one wheat level (scene 1),
// building what each scene holds, running frames and making the clicks a player makes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

T Make<T>(string name, Transform parent = null) where T : Component, new()
{
    T component = new GameObject(name).AddComponent<T>();
    component.transform.parent = parent;
    return component;
}
void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(0.02f); }

// Scene 0: the main menu.
Make<AdMander>("AdMander");
MenuManger menu = Make<MenuManger>("MenuManager");
menu.CurrentMenu = Make<Menu1>("MainMenu");
menu.StoreMenu = Make<Menu1>("StoreMenu");
menu.loading = Make<Menu1>("LoadingMenu");
menu.StoreMenu.gameObject.SetActive(false);
menu.loading.gameObject.SetActive(false);
menu.ModelTExture = new[] { new Texture { name = "Skin0" }, new Texture { name = "Skin1" }, new Texture { name = "Skin2" } };
menu.Modelworth = new[] { 0, 1000, 3000 };
PlayerPrefs.SetInt("Skin0", 1);
menu.temp = new Material();
menu.Palyermaterial = new Material { mainTexture = menu.ModelTExture[0] };
menu.GraphicArray = Enumerable.Range(0, 3).Select(i => new GameObject("Level" + i + "Preview")).ToArray();
menu.LockImage = new GameObject("LockImage");
menu.AcceptBtn = new GameObject("PlayButton");
menu.LockGun = new GameObject("SkinLock");
menu.AcceptGun = new GameObject("SkinAccept");
menu.WorthText = Make<Text>("WorthText");
menu.sound = Make<Text>("SoundText");
Frames(3);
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
harvester.tag = "PlayerWheatCutting";
Frames(3);
foreach (CuttingWheat crop in crops)
{
    crop.gameObject.SendMessage("OnTriggerEnter", harvester);
    Frames(5);
    Console.WriteLine($"{crop.name} cut: y {crop.transform.position.y:0.00}, bar {field.Result.fillAmount:0.00}, text {field.Progress.text}, LevelCleared {GameManager.LevelCleared}");
}
level.Next(level.CurrentMenu);
Console.WriteLine($"Next: scene {Application.loadedLevel} loaded; LevelCleared {GameManager.LevelCleared}");
