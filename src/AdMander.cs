/*
 * Keeps one persistent instance that forwards game events to the current Android activity. The
 * first instance to run Start becomes the static Instance, survives scene loads and makes one
 * startup call; any later copy destroys itself. Every public method repeats the same pattern: it
 * fetches the activity from UnityPlayer's static currentActivity field and calls a parameterless
 * Java method on it.
 */
using UnityEngine;

public class AdMander : MonoBehaviour {
    /// <summary>
    /// This is set in Start, so it stays null until the first instance's Start has run.
    /// </summary>
    public static AdMander Instance = null;

    // Use this for initialization
    void Start () {
        if(Instance == null){
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else{
            Destroy(this.gameObject);
            // Returning here keeps a destroyed duplicate from repeating the startup activity call
            // in every scene that holds a copy.
            return;
        }

       


        // The using blocks dispose both JNI references once the Java call returns.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("KaiPing");
        }
        Debug.Log("开屏");
    }

    /// <summary>
    /// Each public method calls the Java method with the quoted name and returns nothing, so no
    /// result from the Java side reaches the game.
    /// </summary>
    public void BtnClick()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("ChaPing");
        }
        Debug.Log("插屏");
    }

    public void MoreGame()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("MoreGame");
        }
        Debug.Log("MoreGame");
    }

    public void GamePause()
    {
        print("------暂停------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("GamePause");
        }
    }

    public void GameEnd()
    {
        print("------游戏结束------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("GameEnd");
        }
    }

    public void GameQuit()
    {
        print("------退出游戏------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("GameQuit");
        }
    }

    public void AddItems()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("AddItems");
        }
    }

  

    // Update is called once per frame
    void Update()
    {
    }
}
