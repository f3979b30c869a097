// Stand-in for Unity's UI (UnityEngine.UI) and scene manager (UnityEngine.SceneManagement):
// the values the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; }
    }

    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadSceneAsync(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.sceneIndex };
    }
}
