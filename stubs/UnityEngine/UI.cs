// Stand-in for Unity's UI components (UnityEngine.UI: Text, Image, Button) and for the scene
// manager's namespace, which the scripts import and do not call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public Image image { get { return GetComponent<Image>(); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
