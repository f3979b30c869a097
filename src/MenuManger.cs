/*
 * Drives the main menu. Start resets the gun and mission selections in PlayerPrefs and shows the
 * first menu. On first launch it also unlocks level 0 and locks the rest. Model browsing moves
 * Cur_Model through ModelTExture, using the texture name as a PlayerPrefs ownership key and
 * Modelworth as the price. Level selection writes MissionSelected and toggles the matching preview
 * and lock UI, and Load_Level1 loads that mission's scene. Static sound_bool and txt_bool are
 * flipped together by Sound and read every frame by Update to set the volume.
 */
using UnityEngine;
using UnityEngine.UI;
using KGF;


public class MenuManger : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares these flags and they persist across scene loads; Sound
	/// inverts both at once, so they stay equal.
	/// </summary>
	public static bool txt_bool = true;
	public static bool sound_bool = true;
	public Material temp;
	public Material Palyermaterial;

	/// <summary>
	/// Parallel arrays: the price of ModelTExture[i] is Modelworth[i], so Modelworth must be at
	/// least as long as ModelTExture.
	/// </summary>
	public Texture[] ModelTExture;
	public int[] Modelworth;

	public Menu1 StoreMenu;

	private int Length_Model;
	private int i_Model;
	/// <summary>
	/// Index of the browsed model, kept within 0..Length_Model-1 by Next_Model and Prev_Model.
	/// </summary>
	private int Cur_Model;

	public Menu1 CurrentMenu;
	public Menu1 loading;
	public GameObject LockImage;
	public GameObject AcceptBtn;

	public GameObject LockGun;
	public GameObject AcceptGun;


	public GameObject[] GraphicArray;

	public Text WorthText;

	public Text sound;
	// Use this for initialization
	public void Start()
	{
		// GunSelected changes only when Cur_Model does, so it stays equal to the browsed index.
		PlayerPrefs.SetInt("GunSelected" , 0);

		Length_Model = ModelTExture.Length;
		PlayerPrefs.SetInt("MissionSelected", 0);

		Time.timeScale = 1.0f;

		ShowMenu(CurrentMenu);

		// MissionSelected was just set to 0, so this loop activates only GraphicArray[0].
		for (int i = 0; i < GraphicArray.Length; i++)
		{
			if (i == PlayerPrefs.GetInt("MissionSelected"))
			{
				GraphicArray[i].SetActive(true);
			}
			else
			{
				GraphicArray[i].SetActive(false);
			}
		}
		// Level0 reads as 0 when the key is absent, so this block runs on first launch only. With
		// 5 graphics it writes Level0=1 and Level1 through Level4=0.
		if (PlayerPrefs.GetInt("Level0", 0) == 0)
		{
			PlayerPrefs.SetInt("Level0", 1);
			for (int i = 1; i < GraphicArray.Length; i++)
			{

				PlayerPrefs.SetInt("Level" + i, 0);
			}
		}
	}
	void Update()
	{

		// While the flags agree, this writes "vol" and the listener volume every frame; when
		// muted, the label is dimmed to alpha 0.3.
		if (sound_bool == true && txt_bool == true)
		{
			sound.color = new Color(0, 0, 0, 255);
			sound.text = string.Empty;


			PlayerPrefs.SetInt("vol", 1);
			AudioListener.volume = 1;
		}
		else if (sound_bool == false && txt_bool == false)
		{
			sound.color = new Color(0, 0, 0, 0.3f);
			sound.text = string.Empty;
			PlayerPrefs.SetInt("vol", 0);
			AudioListener.volume = 0;
		}
	}
	public void Next_Model()
	{
		// At the last index, Cur_Model and GunSelected stay unchanged, but the UI below is still
		// refreshed.
		if (Cur_Model < Length_Model - 1)
		{
			Cur_Model++;
			PlayerPrefs.SetInt("GunSelected" , PlayerPrefs.GetInt("GunSelected") + 1);
		}

		// An owned model (key value 1) is applied to Palyermaterial and shows the fixed label. An
		// unowned one is only previewed on temp and shows its price.
		if (PlayerPrefs.GetInt(ModelTExture[Cur_Model].name) == 1)
		{
			AcceptGun.SetActive(true);
			LockGun.SetActive(false);
			Palyermaterial.mainTexture = ModelTExture[Cur_Model];
			temp.mainTexture = ModelTExture[Cur_Model];
			WorthText.text = "装备";
		}
		else
		{
			WorthText.text = Modelworth[Cur_Model].ToString();
			temp.mainTexture = ModelTExture[Cur_Model];

			AcceptGun.SetActive(false);
			LockGun.SetActive(true);
		}

	}

	public void Prev_Model()
	{
		// At index 0 nothing moves, and the same refresh runs as in Next_Model.
		if (Cur_Model > 0)
		{
			Cur_Model--;
			PlayerPrefs.SetInt("GunSelected" , PlayerPrefs.GetInt("GunSelected") - 1);
			Debug.Log(PlayerPrefs.GetInt("GunSelected"));
		}
		if (PlayerPrefs.GetInt(ModelTExture[Cur_Model].name) == 1)
		{
			Palyermaterial.mainTexture = ModelTExture[Cur_Model];
			temp.mainTexture = ModelTExture[Cur_Model];
			AcceptGun.SetActive(true);
			LockGun.SetActive(false);
			WorthText.text = "装备";
		}
		else
		{
			temp.mainTexture = ModelTExture[Cur_Model];
			AcceptGun.SetActive(false);
			LockGun.SetActive(true);
			WorthText.text = Modelworth[Cur_Model].ToString();
		}
	}
	public void BuyBtn()
	{
		// A missing Cash key reads as 0. If the balance is short, StoreMenu opens instead of
		// buying.
		if (PlayerPrefs.GetInt("Cash") >= Modelworth[Cur_Model])
		{
			PlayerPrefs.SetInt(ModelTExture[Cur_Model].name, 1);
			LockGun.SetActive(false);
			AcceptGun.SetActive(true);
			Palyermaterial.mainTexture = ModelTExture[Cur_Model];
			WorthText.text = "装备";
		}
		else
		{
			StoreMenu.gameObject.SetActive(true);
		}
	}



	public void ShowMenu(Menu1 menu)
	{

		// If CurrentMenu is null nothing is shown. Start passes CurrentMenu itself, which hides
		// and re-shows the same menu, so it ends active.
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

		if (CurrentMenu != null)
		{
			// Unlike ShowMenu, the previous menu stays active.
			CurrentMenu = menu;
			CurrentMenu.gameObject.SetActive(true);
		}

	}
	//// to open other menu
	public void othermenuopen(Menu1 menu)
	{
		menu.gameObject.SetActive(true);
	}
	//// to close other menu
	public void OtherMenu(Menu1 othermenu)
	{

		if (othermenu != null)
		{
			othermenu.gameObject.SetActive(false);
		}
	}
	/// <summary>
	////// For Loading Screen
	/// </summary>
	public void Load_Level1()
	{
		loading.gameObject.SetActive(true);

		// The build index is the mission plus one: mission 3 loads index 4. The loading menu is
		// activated first.
		Application.LoadLevel(PlayerPrefs.GetInt("MissionSelected") + 1);
	}


	public void Sound()
	{
		sound_bool = !sound_bool;
		txt_bool = !txt_bool;
	}

	public void AddCoin()
	{
		Debug.Log("AddCoin");

		// Works only on an Android player. It invokes AddCoin on the current activity; the using
		// blocks dispose the Java references.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			//获取到Activity中的‘currentActivity’静态字段
			using (AndroidJavaObject Activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				Activity.Call("AddCoin");
			}
		}
	}

	public void AddCoinCallBack()
	{
		// Adds 5000 to Cash, with a missing key counting as 0: 1200 becomes 6200.
		PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash",0) + 5000);
	}


	public void UnLockLevel()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			//获取到Activity中的‘currentActivity’静态字段
			using (AndroidJavaObject Activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				Activity.Call("UnLockLevel");
			}
		}
	}

	public void UnLockLevelCallBack()
	{
		// Unlocks whichever level MissionSelected holds, so Level_selected must already have
		// chosen it.
		PlayerPrefs.SetInt("Level" + PlayerPrefs.GetInt("MissionSelected"), 1);
		AcceptBtn.SetActive(true);
		LockImage.SetActive(false);
	}



	public void Level_selected(int selected)
	{

		PlayerPrefs.SetInt("MissionSelected", selected);

		// A selection outside the array's range activates no graphic.
		for (int i = 0; i < GraphicArray.Length; i++)
		{
			if (i == PlayerPrefs.GetInt("MissionSelected"))
			{
				GraphicArray[i].SetActive(true);
			}
			else
			{
				GraphicArray[i].SetActive(false);
			}
		}
		// An unset or 0 key shows the lock image and hides the accept button.
		if (PlayerPrefs.GetInt("Level" + selected, 0) == 0)
		{
			AcceptBtn.SetActive(false);
			LockImage.SetActive(true);
		}
		else
		{
			AcceptBtn.SetActive(true);
			LockImage.SetActive(false);
		}
	}

	//////// for Graphic Quality
	public void High_Quality()
	{
		// The index refers to the project's quality list; true applies expensive changes
		// immediately.
		QualitySettings.SetQualityLevel(2, true);
	}
	public void Med_Quality()
	{
		QualitySettings.SetQualityLevel(1, true);
	}
	public void Low_Quality()
	{
		QualitySettings.SetQualityLevel(0, true);
	}

	public void Quit()
	{
		AdMander.Instance.GameQuit();
	}

	public void MoreApps()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}

}
