// Plain stand-in for the Unity packages that src/ uses: UI, EventSystems, 2D Pixel Perfect and
// SceneManagement, with only the members that src/ calls. It renders nothing.

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }

    public class Text : Behaviour
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.U2D
{
    public class PixelPerfectCamera : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// No scene is written here, so loading one only drops every object that
        /// DontDestroyOnLoad did not keep
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.scene.RemoveAll(g => !g.kept);
        }
    }
}
