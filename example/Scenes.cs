// What the main menu scene holds, built as the engine loads it, with its first frame run;
// shared by the start and the tests.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// A new object starts at the world origin, and setting the parent keeps that world position.
    /// So under an unrotated parent at (2,0,0), the child's localPosition becomes (-2,0,0).
    /// </summary>
    public static T Make<T>(string name = "object", Transform parent = null) where T : Component, new()
    {
        T component = new GameObject(name).AddComponent<T>();
        component.transform.parent = parent;
        return component;
    }

    // Three skins priced 0 (owned), 1000 and 3000; three levels.
    public static MenuManger MainMenu()
    {
        MenuManger menu = Make<MenuManger>("MenuManager");
        menu.CurrentMenu = Make<Menu1>("MainMenu");
        menu.StoreMenu = Make<Menu1>("StoreMenu");
        menu.loading = Make<Menu1>("LoadingMenu");
        menu.StoreMenu.gameObject.SetActive(false);
        menu.loading.gameObject.SetActive(false);
        menu.ModelTExture = new[] { new Texture { name = "Skin0" }, new Texture { name = "Skin1" }, new Texture { name = "Skin2" } };
        menu.Modelworth = new[] { 0, 1000, 3000 };
        // Skin0 is marked owned, so only the two priced skins need buying.
        PlayerPrefs.SetInt("Skin0", 1);
        menu.temp = new Material();
        menu.Palyermaterial = new Material { mainTexture = menu.ModelTExture[0] };
        menu.GraphicArray = new[] { new GameObject("Level0Preview"), new GameObject("Level1Preview"), new GameObject("Level2Preview") };
        menu.LockImage = new GameObject("LockImage");
        menu.AcceptBtn = new GameObject("PlayButton");
        menu.LockGun = new GameObject("SkinLock");
        menu.AcceptGun = new GameObject("SkinAccept");
        menu.WorthText = Make<Text>("WorthText");
        menu.sound = Make<Text>("SoundText");
        // Start reads fields such as GraphicArray, as the first test shows, so this frame must
        // come after every field is set. It runs OnEnable, Start and the first Update.
        Engine.Frame(0.02f);
        return menu;
    }
}
