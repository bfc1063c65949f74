// Plain stand-in for the Adventure Creator toolkit, written from what src/ calls: the host sets
// its input, menus, cursor and player; hotspots, sounds and global variables keep real state.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace AC
{
    public static class KickStarter
    {
        public static PlayerInput playerInput;
        public static CursorManager cursorManager;
        public static Player player;
    }

    public enum DragState
    {
        None,
        Inventory
    }

    public enum MouseState
    {
        Normal,
        HeldDown
    }

    /// <summary>
    /// Answers with the input the host set
    /// </summary>
    public class PlayerInput
    {
        public DragState dragState;
        public MouseState mouseState;
        public Vector2 mousePosition;

        public DragState GetDragState()
        {
            return dragState;
        }

        public MouseState GetMouseState()
        {
            return mouseState;
        }

        public Vector2 GetMousePosition()
        {
            return mousePosition;
        }
    }

    public class Menu
    {
        public string title;
        public List<MenuElement> elements = new List<MenuElement>();
    }

    public class MenuElement
    {
        public string title;
    }

    public class MenuButton : MenuElement
    {
        public int clicks;

        public void ProcessClick(Menu menu, int slot, MouseState mouseState)
        {
            clicks++;
        }
    }

    public static class PlayerMenus
    {
        /// <summary>
        /// The game's menus, given by the host
        /// </summary>
        public static List<Menu> menus = new List<Menu>();

        public static Menu GetMenuWithName(string menuName)
        {
            return menus.FirstOrDefault(m => m.title == menuName);
        }

        public static MenuElement GetElementWithName(string menuName, string menuElementName)
        {
            return GetMenuWithName(menuName)?.elements.FirstOrDefault(e => e.title == menuElementName);
        }
    }

    public class CursorIcon
    {
        public int id;
        public Texture texture;

        /// <summary>
        /// The stand-in draws no cursor, so there is no built icon to drop
        /// </summary>
        public void ClearCache()
        {
        }
    }

    public class CursorManager
    {
        public CursorIcon pointerIcon = new CursorIcon();
        public List<CursorIcon> cursorIcons = new List<CursorIcon>();
    }

    public class Player : MonoBehaviour
    {
        public bool lockScale;
    }

    public class Hotspot : MonoBehaviour
    {
        private bool on = true;

        public void TurnOn()
        {
            on = true;
        }

        public void TurnOff()
        {
            on = false;
        }

        public bool IsOn()
        {
            return on;
        }
    }

    public class Sound : MonoBehaviour
    {
        public float volume { get; private set; } = 1f;
        public int plays { get; private set; }

        public void SetVolume(float newVolume)
        {
            volume = newVolume;
        }

        public void Play()
        {
            plays++;
        }
    }

    /// <summary>
    /// The game's global variables, by variable ID
    /// </summary>
    public static class GlobalVariables
    {
        private static readonly Dictionary<int, string> strings = new Dictionary<int, string>();

        public static string GetStringValue(int _id)
        {
            return strings.GetValueOrDefault(_id, "");
        }

        public static void SetStringValue(int _id, string newValue)
        {
            strings[_id] = newValue;
        }
    }
}
