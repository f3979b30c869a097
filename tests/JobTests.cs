/*
 * Runs each job of the game through its scripts inside the stub engine. A test builds the objects
 * a scene would hold and sets their public fields. It then drives them with Engine.Frame, with
 * direct button calls or with SendMessage standing in for triggers, and checks PlayerPrefs, object
 * activity, transforms and the logged Android calls. PlayerPrefs, the loaded scene, the call log,
 * GameManager and the time scale are all static, so the constructor resets them before every test
 * and parallel runs are turned off. Near and Level are helpers for comparing vectors and for
 * building an in-level menu setup.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using static Scenes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of the game, through its scripts joined as a scene joins them.
public class JobTests
{
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        // Loading scene 0 destroys every object whose root is not marked kept, so objects from one
        // test do not reach into the next; kept objects, such as an AdMander that marked itself,
        // remain.
        Application.LoadLevel(0);
        AndroidJavaObject.Calls.Clear();
        GameManager.LevelCleared = false;
        Time.timeScale = 1;
        // These two MenuManger flags are static and outlive each test, so both go back to true
        // here.
        MenuManger.sound_bool = MenuManger.txt_bool = true;
    }

    /// <summary>
    /// Compares each coordinate to three decimal places, so float error from the quaternion math
    /// does not fail an exact comparison.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    [Fact]
    public void MenuStartResetsTheSelectionAndLocksAllButLevel0OnFirstRun()
    {
        PlayerPrefs.SetInt("GunSelected", 2);
        PlayerPrefs.SetInt("MissionSelected", 2);
        // A time scale of 0 before the menu is built lets the test check that the menu's start-up
        // puts it back to 1.
        Time.timeScale = 0;
        MenuManger menu = MainMenu();
        Assert.Equal(0, PlayerPrefs.GetInt("GunSelected"));
        Assert.Equal(0, PlayerPrefs.GetInt("MissionSelected"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(menu.CurrentMenu.gameObject.activeSelf);
        Assert.Equal(new[] { true, false, false }, menu.GraphicArray.Select(g => g.activeSelf));
        // The default of -1 tells a stored 0 apart from a missing key, so all three level keys
        // must have been written.
        Assert.Equal(new[] { 1, 0, 0 }, new[] { "Level0", "Level1", "Level2" }.Select(k => PlayerPrefs.GetInt(k, -1)));

        // Start runs a second time with Level1 already set to 1, and the level stays unlocked, so
        // only the first run sets the locks.
        PlayerPrefs.SetInt("Level1", 1);
        menu.Start();
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
    }

    [Fact]
    public void MenusSwitch()
    {
        MenuManger menu = MainMenu();
        Menu1 main = menu.CurrentMenu, settings = Make<Menu1>(), popup = Make<Menu1>();
        menu.ShowMenu(settings);
        Assert.False(main.gameObject.activeSelf);
        Assert.Same(settings, menu.CurrentMenu);
        popup.gameObject.SetActive(false);
        // Showothermenu opens a menu on top and leaves the current one active, whereas ShowMenu
        // hides the current one.
        menu.Showothermenu(popup);
        Assert.True(settings.gameObject.activeSelf && popup.gameObject.activeSelf);
        menu.OtherMenu(popup);
        Assert.False(popup.gameObject.activeSelf);
        menu.othermenuopen(popup);
        Assert.True(popup.gameObject.activeSelf);

        gamplaymanager level = Level();
        popup.gameObject.SetActive(false);
        level.OtherMenuopen(popup);
        Assert.True(popup.gameObject.activeSelf);
    }

    [Fact]
    public void SkinBrowsingPreviewsUnownedSkinsAndStopsAtBothEnds()
    {
        MenuManger menu = MainMenu();
        // From skin 0, one step previews Skin1 on temp only, because Skin1 is unowned. The
        // player's material keeps Skin0, and the label shows Skin1's price, 1000.
        menu.Next_Model();
        Assert.Equal("Skin1", menu.temp.mainTexture.name);
        Assert.Equal("Skin0", menu.Palyermaterial.mainTexture.name);
        Assert.Equal("1000", menu.WorthText.text);
        Assert.True(menu.LockGun.activeSelf);
        Assert.False(menu.AcceptGun.activeSelf);

        // Three steps forward from skin 0 stop at the last index, 2, instead of wrapping around to
        // 0.
        menu.Next_Model();
        menu.Next_Model();
        Assert.Equal("Skin2", menu.temp.mainTexture.name);
        Assert.Equal(2, PlayerPrefs.GetInt("GunSelected"));

        // Three steps back likewise stop at 0. On the owned skin the label shows the text that
        // follows a purchase instead of a price, and the accept object replaces the lock.
        menu.Prev_Model();
        menu.Prev_Model();
        menu.Prev_Model();
        Assert.Equal(0, PlayerPrefs.GetInt("GunSelected"));
        Assert.Equal("Skin0", menu.Palyermaterial.mainTexture.name);
        Assert.Equal("装备", menu.WorthText.text);
        Assert.False(menu.LockGun.activeSelf);
        Assert.True(menu.AcceptGun.activeSelf);
    }

    [Fact]
    public void BuyingASkinOwnsItWithEnoughCashElseOpensTheStore()
    {
        MenuManger menu = MainMenu();
        // Cash of exactly 1000 matches Skin1's price, so this purchase goes through.
        PlayerPrefs.SetInt("Cash", 1000);
        menu.Next_Model();
        menu.BuyBtn();
        Assert.Equal(1, PlayerPrefs.GetInt("Skin1"));
        Assert.Equal("Skin1", menu.Palyermaterial.mainTexture.name);
        Assert.Equal("装备", menu.WorthText.text);
        Assert.False(menu.LockGun.activeSelf);
        Assert.False(menu.StoreMenu.gameObject.activeSelf);

        // Skin2 costs 3000, beyond the 1000 that was set, so it stays unowned and the store menu
        // opens instead.
        menu.Next_Model();
        menu.BuyBtn();
        Assert.Equal(0, PlayerPrefs.GetInt("Skin2"));
        Assert.True(menu.StoreMenu.gameObject.activeSelf);
    }

    [Fact]
    public void CoinsComeOnlyWithTheActivitysCallback()
    {
        MenuManger menu = MainMenu();
        menu.AddCoin();
        Assert.Equal(new[] { "AddCoin" }, AndroidJavaObject.Calls);
        Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
        // The two direct calls stand for the activity's replies and bring Cash from 0 to 10000, so
        // each callback adds 5000.
        menu.AddCoinCallBack();
        menu.AddCoinCallBack();
        Assert.Equal(10000, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void SelectingALevelShowsItsPreviewAndItsLockOrPlayButton()
    {
        MenuManger menu = MainMenu();
        // On a first run Level1 is locked, so selecting it shows only its preview and the lock
        // image, and hides the play button. Level0 shows the reverse.
        menu.Level_selected(1);
        Assert.Equal(1, PlayerPrefs.GetInt("MissionSelected"));
        Assert.Equal(new[] { false, true, false }, menu.GraphicArray.Select(g => g.activeSelf));
        Assert.True(menu.LockImage.activeSelf);
        Assert.False(menu.AcceptBtn.activeSelf);

        menu.Level_selected(0);
        Assert.False(menu.LockImage.activeSelf);
        Assert.True(menu.AcceptBtn.activeSelf);
    }

    [Fact]
    public void LevelsUnlockOnlyWithTheActivitysCallback()
    {
        MenuManger menu = MainMenu();
        menu.Level_selected(2);
        // UnLockLevel acts on the selected level, 2. Level2 becomes 1 only through the callback,
        // which also swaps the lock image for the play button.
        menu.UnLockLevel();
        Assert.Equal(new[] { "UnLockLevel" }, AndroidJavaObject.Calls);
        Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
        menu.UnLockLevelCallBack();
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.True(menu.AcceptBtn.activeSelf);
        Assert.False(menu.LockImage.activeSelf);
    }

    [Fact]
    public void StartingALevelShowsLoadingAndLoadsItsScene()
    {
        MenuManger menu = MainMenu();
        menu.Level_selected(2);
        // With level 2 selected, scene 3 loads. The load destroys the unkept menu, so menu tests
        // false, while the loading menu's activeSelf is read from its destroyed object.
        menu.Load_Level1();
        Assert.True(menu.loading.gameObject.activeSelf);
        Assert.Equal(3, Application.loadedLevel);
        Assert.False(menu);
    }

    [Fact]
    public void SoundToggles()
    {
        MenuManger menu = MainMenu();
        Assert.Equal(1, PlayerPrefs.GetInt("vol"));
        Assert.Equal(1, AudioListener.volume);
        // The checks come after one frame, so they hold whether Sound applies the change itself or
        // the next Update applies it.
        menu.Sound();
        Engine.Frame(0.02f);
        Assert.Equal(0, PlayerPrefs.GetInt("vol"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0.3f, menu.sound.color.a);
    }

    [Fact]
    public void QualityLevels()
    {
        MenuManger menu = MainMenu();
        // High, medium and low map to quality levels 2, 1 and 0.
        menu.High_Quality();
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        menu.Med_Quality();
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        menu.Low_Quality();
        Assert.Equal(0, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void QuitReachesTheActivity()
    {
        // Quit is checked with an AdMander present, and the last activity call logged must be
        // GameQuit.
        Make<AdMander>();
        MenuManger menu = MainMenu();
        menu.Quit();
        Assert.Equal("GameQuit", AndroidJavaObject.Calls.Last());
    }

    [Fact]
    public void MoreAppsOpensTheStorePages()
    {
        // Console.Out is swapped for a StringWriter because OpenURL in the engine only logs the
        // address; it is put back before the checks.
        TextWriter standardOutput = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        MainMenu().MoreApps();
        Level().MoreApps();
        Console.SetOut(standardOutput);
        // Each of the two objects opens its own store page, and the two addresses differ in their
        // path.
        Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", log.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", log.ToString());
    }

    [Fact]
    public void AdsBridgeKeepsOneInstanceAndCallsEachActivityMethod()
    {
        // Instance is static and can carry over from an earlier test, so it is cleared before the
        // first AdMander is made.
        AdMander.Instance = null;
        AdMander first = Make<AdMander>();
        Engine.Frame(0.02f);
        Application.LoadLevel(1);
        // The first AdMander outlived LoadLevel(1), so it was kept. The second one, made after the
        // load, is gone by the next frame, and the first stays as Instance.
        AdMander copy = Make<AdMander>();
        Engine.Frame(0.02f);
        Assert.Same(first, AdMander.Instance);
        Assert.True(first);
        Assert.False(copy);

        // BtnClick logs two calls, KaiPing then ChaPing; each of the other methods logs one call
        // of its own name.
        first.BtnClick();
        first.MoreGame();
        first.GamePause();
        first.GameEnd();
        first.GameQuit();
        first.AddItems();
        Assert.Equal(new[] { "KaiPing", "ChaPing", "MoreGame", "GamePause", "GameEnd", "GameQuit", "AddItems" }, AndroidJavaObject.Calls);
    }

    // A level as its scene holds it: a pause menu shown first, the gameplay and loading menus.
    static gamplaymanager Level()
    {
        gamplaymanager level = Make<gamplaymanager>();
        level.CurrentMenu = Make<Menu1>("pause");
        level.gamplaymenu = Make<Menu1>("gameplay");
        level.loadingmenu = Make<Menu1>("loading");
        // The pause menu is the one shown, so the gameplay menu starts hidden; the frame then runs
        // the manager's Start.
        level.gamplaymenu.gameObject.SetActive(false);
        Engine.Frame(0.02f);
        return level;
    }

    [Fact]
    public void InLevelMenusResumeReplayGoOnOrReturnToTheMainMenu()
    {
        // Scene 4 gives Replay and Next a known index to work from: Replay should load 4 again,
        // and Next should load 5.
        Application.LoadLevel(4);
        // A time scale of 0 beforehand shows that the level's start-up sets it back to 1 and hides
        // the loading menu.
        Time.timeScale = 0;
        gamplaymanager level = Level();
        Assert.False(level.loadingmenu.gameObject.activeSelf);
        Assert.True(level.CurrentMenu.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);

        GameManager.GamePaused = true;
        GameManager.PauseOnce = false;
        level.Resume(level.CurrentMenu);
        Assert.True(level.gamplaymenu.gameObject.activeSelf);
        Assert.False(level.CurrentMenu.gameObject.activeSelf);
        Assert.False(GameManager.GamePaused);
        Assert.True(GameManager.PauseOnce);

        GameManager.GamePaused = GameManager.LevelCleared = true;
        level.Replay(level.CurrentMenu);
        Assert.Equal(4, Application.loadedLevel);
        Assert.True(level.loadingmenu.gameObject.activeSelf);
        Assert.False(GameManager.GamePaused || GameManager.LevelCleared);

        GameManager.LevelCleared = true;
        // Replay's scene load destroyed the first Level, so Next and Mainmenu each run on a fresh
        // one. Passing null shows that neither needs its menu argument.
        Level().Next(null);
        Assert.Equal(5, Application.loadedLevel);
        Assert.False(GameManager.LevelCleared);

        GameManager.LevelCleared = true;
        Level().Mainmenu(null);
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(GameManager.LevelCleared);
    }

    [Fact]
    public void RestartReloadsTheActiveScene()
    {
        Application.LoadLevel(3);
        // A plain object made in scene 3 must be gone after restart, which shows that the scene is
        // reloaded and not just its index set.
        GameObject crop = new GameObject("crop");
        Make<RestartingScript>().restart();
        Assert.Equal(3, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Assert.False(crop);
    }

    [Fact]
    public void WheatCuttingCountsEachCropAndClearsTheLevelAtTheLast()
    {
        CounteScript field = Make<CounteScript>("field");
        field.Result = Make<Image>();
        field.Progress = Make<Text>();
        CuttingWheat[] crops = Enumerable.Range(0, 3).Select(i => Make<CuttingWheat>("crop", field.transform)).ToArray();
        foreach (CuttingWheat crop in crops)
        {
            // Each crop is 3 high. After one cut its sprite is 1.38 high and it sits at y -1.05,
            // with the field at the origin.
            crop.gameObject.AddComponent<SpriteRenderer>().size = new Vector2(1, 3);
            crop.gameObject.AddComponent<Collider>();
        }
        Collider other = Make<Collider>(), harvester = Make<Collider>();
        other.tag = "Player";
        harvester.tag = "PlayerWheatCutting";
        // A new Image starts with a fill of 1, so the 0 checked after the Player-tagged touch was
        // set during this frame's start-up.
        Engine.Frame(0.02f);

        crops[0].gameObject.SendMessage("OnTriggerEnter", other);
        Assert.Equal(0, field.Result.fillAmount);
        Assert.NotNull(crops[0].GetComponent<Collider>());

        // One cut out of three crops reads 33%. The cut crop loses its collider, and LevelCleared
        // stays false until the last crop.
        crops[0].gameObject.SendMessage("OnTriggerEnter", harvester);
        Assert.Equal(-1.05f, crops[0].transform.position.y, 3);
        Assert.Equal(1.38f, crops[0].GetComponent<SpriteRenderer>().size.y);
        Assert.Null(crops[0].GetComponent<Collider>());
        Assert.Equal("33%", field.Progress.text);
        Assert.False(GameManager.LevelCleared);

        crops[1].gameObject.SendMessage("OnTriggerEnter", harvester);
        crops[2].gameObject.SendMessage("OnTriggerEnter", harvester);
        Assert.Equal(1, field.Result.fillAmount);
        Assert.Equal("100%", field.Progress.text);
        Assert.True(GameManager.LevelCleared);
    }

    [Fact]
    public void SkidFarmingCountsSkiddingAtSpeedInsideTheArea()
    {
        RCC_CarControllerV3 car = Make<RCC_CarControllerV3>();
        car.speed = 10;
        ActiveButtonFarminhg farm = Make<ActiveButtonFarminhg>();
        farm.skidon1 = Make<Skidfarming>();
        farm.Farmingon = new GameObject("farmingOn");
        farm.Farmingon.SetActive(false);
        farm.Progressbar = Make<Image>();
        farm.PROGRESSText = Make<Text>();
        // With a limit of 1 second, two counted half-second frames are enough to clear the level.
        farm.timelimit = 1;
        Collider player = Make<Collider>(), area = Make<Collider>();
        player.tag = "Player";
        area.tag = "FarmingCollider";
        Engine.Frame(0.5f);

        farm.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(farm.Farmingon.activeSelf);
        // Skidding switched on outside the farming area neither skids nor counts any time.
        farm.ScriptSkidon();
        Engine.Frame(0.5f);
        Assert.False(farm.skidon1.skidding);
        Assert.Equal(0, farm.Timecounter);

        farm.gameObject.SendMessage("OnTriggerEnter", area);
        Engine.Frame(0.5f);
        Assert.True(farm.skidon1.skidding);
        Assert.Equal(0.5f, farm.Timecounter);
        Assert.False(GameManager.LevelCleared);
        // Speed 4 adds no time but speed 5 adds 0.5, so the speed threshold lies above 4 and at or
        // below 5.
        car.speed = 4;
        Engine.Frame(0.5f);
        Assert.Equal(0.5f, farm.Timecounter);
        car.speed = 5;
        Engine.Frame(0.5f);
        // At 1 second counted, the bar reads 1/60, and the text shows 2%, which is 1.67 rounded.
        Assert.Equal(1 / 60f, farm.Progressbar.fillAmount, 5);
        Assert.Equal("2%", farm.PROGRESSText.text);
        Assert.True(GameManager.LevelCleared);

        farm.ScriptSkidoff();
        Engine.Frame(0.5f);
        Assert.False(farm.skidon1.skidding);
        farm.ScriptSkidon();
        Engine.Frame(0.5f);
        // Leaving the area ends skidding even though skidding is still switched on.
        farm.gameObject.SendMessage("OnTriggerExit", area);
        Assert.False(farm.skidon1.skidding);
    }

    [Fact]
    public void HitchingHangsTheToolUnderTheTractorAndStartsItsParts()
    {
        Transform tractor = new GameObject("tractor").transform;
        tractor.position = new Vector3(2, 0, 0);
        Collider joint = Make<Collider>("Tractor Joint", tractor);
        // Turned 90 degrees about y, the joint's forward points along +x, and the hitched tool
        // ends up facing the same way.
        joint.transform.rotation = Quaternion.Euler(0, 90, 0);
        Transform tool = new GameObject("Sprayer").transform;
        tool.position = new Vector3(5, 1, -3);
        MakeAJoint hitch = Make<MakeAJoint>("hitch", tool);
        // The tool's children are the hitch at index 0 and then the parts at 1 to 4, so the two
        // parts expected enabled are child indices 3 and 4.
        rotate_me[] parts = Enumerable.Range(1, 4).Select(i => Make<rotate_me>("part", tool)).ToArray();
        foreach (rotate_me part in parts)
            part.enabled = false;
        Engine.Frame(0.02f);

        // A collider named wheel, with no tractor above it, leaves the tool unparented and
        // NextTarget at 0.
        hitch.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("wheel"));
        Assert.Null(tool.parent);
        Assert.Equal(0, PlayerPrefs.GetInt("NextTarget"));

        hitch.gameObject.SendMessage("OnTriggerEnter", joint);
        Assert.Equal(new[] { false, false, true, true }, parts.Select(p => p.enabled));
        Assert.Equal(1, PlayerPrefs.GetInt("NextTarget"));
        Assert.Same(tractor, tool.parent);
        // A local position of (0,1,-3) under the tractor at (2,0,0) puts the tool at world
        // (2,1,-3). It keeps y and z from (5,1,-3) and takes the tractor's x.
        Near(new Vector3(0, 1, -3), tool.localPosition);
        Near(Vector3.right, tool.rotation * Vector3.forward);
        Assert.False(joint.gameObject.activeSelf || hitch.gameObject.activeSelf);
    }

    [Fact]
    public void SpinningPartsTurnAboutXByTheStoredSpeed()
    {
        PlayerPrefs.SetFloat("Rotatespeed", 45);
        rotate_me part = Make<rotate_me>();
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        // Two frames turn forward to down, 90 degrees about x. So each frame adds the full 45
        // degrees, not 45 times deltaTime, which would be 0.9.
        Near(Vector3.down, part.transform.rotation * Vector3.forward);
    }

    [Fact]
    public void ObjectiveTextFollowsTheSelectedMission()
    {
        Text text = Make<MissionObjectiveText>().gameObject.AddComponent<Text>();
        PlayerPrefs.SetInt("MissionSelected", 3);
        Engine.Frame(0.02f);
        Assert.Equal("Mission three Objective", text.text);
        // A selection of 30 leaves the text set for mission 3 in place.
        PlayerPrefs.SetInt("MissionSelected", 30);
        Engine.Frame(0.02f);
        Assert.Equal("Mission three Objective", text.text);
    }

    [Fact]
    public void CarriageWheelsTurnWithTheJoystickAndRestWhenIdle()
    {
        Rigidbody carriage = Make<Rigidbody>("carriage");
        carriage.velocity = new Vector3(0, 0, 5);
        WheelRotation wheels = Make<WheelRotation>("wheels", carriage.transform);
        wheels.anim = wheels.gameObject.AddComponent<Animator>();
        AudioSource audio = wheels.gameObject.AddComponent<AudioSource>();
        wheels.WheelFLTransform = new GameObject("FL").transform;
        wheels.WheelFRTransform = new GameObject("FR").transform;
        Joystick.VirtualAxis vertical = Joystick.m_VerticalVirtualAxis;
        Joystick.m_HorizontalVirtualAxis.GetValue = 0;

        vertical.GetValue = 0.5f;
        Engine.Frame(0.5f);
        Assert.Equal(1, wheels.anim.GetLayerWeight(1));
        // Forward tilting below the horizontal shows that both wheels turned about x while the
        // carriage moved.
        Assert.True((wheels.WheelFLTransform.rotation * Vector3.forward).y < 0);
        Assert.True((wheels.WheelFRTransform.rotation * Vector3.forward).y < 0);

        audio.Play();
        vertical.GetValue = 0;
        Engine.Frame(0.5f);
        Assert.Equal(0, wheels.anim.GetLayerWeight(1));
        Assert.False(audio.isPlaying);

        // Right after idling, 0.9 leaves the layer at 0. After eight more idle frames (4 seconds
        // at 0.5) the same input sets it to 1, so the result depends on how long the wheels have
        // been idle, not only on the input.
        vertical.GetValue = 0.9f;
        Engine.Frame(0.5f);
        Assert.Equal(0, wheels.anim.GetLayerWeight(1));
        vertical.GetValue = 0;
        for (int i = 0; i < 8; i++)
            Engine.Frame(0.5f);
        vertical.GetValue = 0.9f;
        Engine.Frame(0.5f);
        Assert.Equal(1, wheels.anim.GetLayerWeight(1));
    }

    [Fact]
    public void TalkFinishesOnceTheVoiceStops()
    {
        AnimationStop talk = Make<AnimationStop>();
        talk.Voice = talk.gameObject.AddComponent<AudioSource>();
        talk.FarmAnimation = talk.gameObject.AddComponent<Animator>();
        talk.Voice.Play();
        // While the voice plays the flag stays false; the first frame after Stop sets TalkFinish.
        Engine.Frame(0.02f);
        Assert.False(talk.FarmAnimation.GetBool("TalkFinish"));
        talk.Voice.Stop();
        Engine.Frame(0.02f);
        Assert.True(talk.FarmAnimation.GetBool("TalkFinish"));
    }

    [Fact]
    public void BillboardFacesTheCamerasViewPlane()
    {
        Transform camera = new GameObject("camera").transform;
        camera.tag = "MainCamera";
        // Turned 90 degrees about y, the camera looks along +x. The billboard sits at (3,4,5) yet
        // faces exactly -x, so it follows the camera's rotation, not the line to the camera at the
        // origin.
        camera.rotation = Quaternion.Euler(0, 90, 0);
        CameraFacing billboard = Make<CameraFacing>();
        billboard.transform.position = new Vector3(3, 4, 5);
        Engine.Frame(0.02f);
        Near(Vector3.left, billboard.transform.rotation * Vector3.forward);
        Near(Vector3.up, billboard.transform.rotation * Vector3.up);

        billboard.reverseFace = true;
        // reverseFace flips the facing to +x, and the right axis makes the billboard's up point
        // along -z.
        billboard.axis = CameraFacing.Axis.right;
        Engine.Frame(0.02f);
        Near(Vector3.right, billboard.transform.rotation * Vector3.forward);
        Near(Vector3.back, billboard.transform.rotation * Vector3.up);
    }

    [Fact]
    public void FollowTakesTheTargetsPositionWithScaledHeight()
    {
        SmoothFollowTarget follow = Make<SmoothFollowTarget>();
        follow.target = new GameObject("target").transform;
        follow.target.position = new Vector3(1, 4, 3);
        follow.height = 0.5f;
        // After one frame the follower sits at the target with y multiplied by height: 4 times 0.5
        // gives 2.
        Engine.Frame(0.02f);
        Near(new Vector3(1, 2, 3), follow.transform.position);
    }

    [Fact]
    public void ScreenFitStretchesWidthAndXByTheAspect()
    {
        Screen.width = 1200;
        Screen.height = 600;
        SpriteRenderer sprite = Make<SpriteRenderer>();
        sprite.gameObject.AddComponent<Multires>();
        sprite.transform.localScale = new Vector3(2, 1, 1);
        sprite.transform.localPosition = new Vector3(3, 7, 0);
        // On a 1200 by 600 screen both x values grow by 1.2, scale 2 to 2.4 and position 3 to 3.6,
        // while y and z stay.
        Engine.Frame(0.02f);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Near(new Vector3(2.4f, 1, 1), sprite.transform.localScale);
        Near(new Vector3(3.6f, 7, 0), sprite.transform.localPosition);
    }

    [Fact]
    public void RenderQueueSetsThePrimaryMaterialThenEachSubMaterial()
    {
        // Builds a renderer with three materials and a SetRenderQueue, and returns the renderer's
        // own array, so the checks see what the frame writes.
        Material[] Materials(int[] queues)
        {
            Renderer renderer = Make<Renderer>();
            renderer.sharedMaterials = new[] { new Material(), new Material(), new Material() };
            SetRenderQueue setter = renderer.gameObject.AddComponent<SetRenderQueue>();
            setter.queue = 3000;
            setter.queues = queues;
            return renderer.sharedMaterials;
        }
        // With queues null every material stays at 0. An empty array gives only the first material
        // the single queue, 3000. Two entries set the first two materials, and the third keeps 0.
        Material[] none = Materials(null), primary = Materials(new int[0]), each = Materials(new[] { 2000, 2001 });
        Engine.Frame(0.02f);
        Assert.Equal(new[] { 0, 0, 0 }, none.Select(m => m.renderQueue));
        Assert.Equal(new[] { 3000, 0, 0 }, primary.Select(m => m.renderQueue));
        Assert.Equal(new[] { 2000, 2001, 0 }, each.Select(m => m.renderQueue));
    }
}
