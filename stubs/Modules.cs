// Stand-in for Unity's modules UnityEngine.UI (Text, Image), UnityEngine.EventSystems (a pointer
// click, delivered by the host calling the handler) and UnityEngine.SceneManagement (loading a
// scene destroys the loaded one's objects; scenes themselves are built by the host).
using System.IO;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name, path;
    }

    public static class SceneManager
    {
        static Scene loaded = new Scene { name = "", path = "" };
        public static Scene GetActiveScene() => loaded;
        public static Scene GetSceneAt(int index) => loaded;

        public static void LoadScene(string sceneName)
        {
            Engine.Clear();
            var name = Path.GetFileNameWithoutExtension(sceneName);
            loaded = new Scene { name = name, path = sceneName.EndsWith(".unity") ? sceneName : "Assets/Scenes/" + name + ".unity" };
        }
    }
}
