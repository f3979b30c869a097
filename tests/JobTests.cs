using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of the game, through its scripts joined as a scene joins them.
public class JobTests
{
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(0);
        AndroidJavaObject.Calls.Clear();
        GameManager.LevelCleared = false;
        Time.timeScale = 1;
    }

    static T Make<T>(string name = "object", Transform parent = null) where T : Component, new()
    {
        T component = new GameObject(name).AddComponent<T>();
        component.transform.parent = parent;
        return component;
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
            crop.gameObject.AddComponent<SpriteRenderer>().size = new Vector2(1, 3);
            crop.gameObject.AddComponent<Collider>();
        }
        Collider other = Make<Collider>(), harvester = Make<Collider>();
        other.tag = "Player";
        harvester.tag = "PlayerWheatCutting";
        Engine.Frame(0.02f);

        crops[0].gameObject.SendMessage("OnTriggerEnter", other);
        Assert.Equal(0, field.Result.fillAmount);
        Assert.NotNull(crops[0].GetComponent<Collider>());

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
}
