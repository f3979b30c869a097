/*
 * Runs the in-game menus. Start hides the loading menu, sets timeScale to 1 and shows CurrentMenu.
 * Replay, Next and Mainmenu clear GameManager's GamePaused and LevelCleared flags, show the
 * loading menu and hide the passed menu. They then reload the current scene, load the next build
 * index, or start loading scene 0 asynchronously. Resume shows the gameplay menu, clears the pause
 * and sets PauseOnce.
 */
using UnityEngine;
using KGF;

public class gamplaymanager : MonoBehaviour
{

	public Menu1 CurrentMenu;
	public Menu1 gamplaymenu;
	public Menu1 loadingmenu;

	// Use this for initialization
	void Start()
	{
		loadingmenu.gameObject.SetActive(false);

		Time.timeScale = 1.0f;

		ShowMenu(CurrentMenu);
	}

	// Update is called once per frame
	void Update()
	{

	}
	public void MoreApps()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}


	public void ShowMenu(Menu1 menu)
	{

		// If CurrentMenu is null, nothing happens and the requested menu stays hidden.
		if (CurrentMenu != null)
		{
			CurrentMenu.gameObject.SetActive(false);
			CurrentMenu = menu;
			CurrentMenu.gameObject.SetActive(true);
		}
	}
	//// to show current menu
	public void Showothermenu(Menu1 menu)
	{

		// The previous menu is left active, so menus stack.
		if (CurrentMenu != null)
		{
			CurrentMenu = menu;
			CurrentMenu.gameObject.SetActive(true);
		}
	}
	public void OtherMenu(Menu1 othermenu)
	{

		if (othermenu != null)
		{
			othermenu.gameObject.SetActive(false);
		}
	}
	/////other menu open
	public void OtherMenuopen(Menu1 othermenu)
	{
		if (othermenu != null)
		{
			othermenu.gameObject.SetActive(true);
		}
	}


	public void Replay(Menu1 current_menu)
	{
		// The static flags are cleared before loading so the next scene starts neither paused nor
		// cleared.
		GameManager.GamePaused = false;
		GameManager.LevelCleared = false;
		loadingmenu.gameObject.SetActive(true);

		if (current_menu != null)
		{
			current_menu.gameObject.SetActive(false);

		}
		Time.timeScale = 1;
		loadlevel();
	}

	/// <summary>
	/// 继 续玩游戏
	/// </summary>
	public void Resume(Menu1 current_menu)
	{
		gamplaymenu.gameObject.SetActive(true);


		if (current_menu != null)
		{
			current_menu.gameObject.SetActive(false);

		}
		GameManager.GamePaused = false;
		// PauseOnce is set to true on every resume, alongside restoring normal time.
		GameManager.PauseOnce = true;
		Time.timeScale = 1;
	}
	public void Next(Menu1 current_menu)
	{
		GameManager.GamePaused = false;
		GameManager.LevelCleared = false;
		Time.timeScale = 1.0f;

		loadingmenu.gameObject.SetActive(true);

		if (current_menu != null)
		{

			current_menu.gameObject.SetActive(false);

		}

		// Loads the next build index: from index 2 this loads 3.
		Application.LoadLevel(Application.loadedLevel + 1);
		Time.timeScale = 1;
	}
	public void Mainmenu(Menu1 current_menu)
	{
		GameManager.GamePaused = false;
		GameManager.LevelCleared = false;
		Time.timeScale = 1.0f;

		loadingmenu.gameObject.SetActive(true);
		if (current_menu != null)
		{

			current_menu.gameObject.SetActive(false);

		}
		levelMenu();

	}
	void loadlevel()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	void loadnextlevel()
	{
		Application.LoadLevel(Application.loadedLevel + 1);

	}

	void levelMenu()
	{
		// Asynchronous load of index 0; the call returns at once and the loading menu stays up
		// until the scene switches.
		Application.LoadLevelAsync(0);
	}
}
