/*
 * Static helpers that change the mouse cursor. Two switch Unity's system cursor between hidden and
 * locked, or shown and confined to the window. The other two swap the Adventure Creator pointer
 * icon, and the cursor icon with id 0, between two pairs of textures loaded by name from
 * Resources.
 */
using UnityEngine;
using AC;

namespace Ralvanor
{
    /// <summary>
    /// Class managing the custom pointer
    /// </summary>
    public class CursorManager : MonoBehaviour
    {
        Texture pointerIconTexture;
        Texture useIconTexture;
        
		  /// <summary>
        /// Hide the default arrow cursor
        /// </summary>
        public static void hideCursor()
        {
            //Avoid any cursor movement
            Cursor.lockState = CursorLockMode.Locked;
            //Hide cursor when locking
            Cursor.visible = false;
        }

		  /// <summary>
        /// Show the cursor
        /// </summary>
        public static void showCursor()
        {
            // Confined keeps the visible cursor inside the game window, unlike Locked, which pins
            // it in place and goes with hiding.
            Cursor.lockState = CursorLockMode.Confined;
            //Show cursor
            Cursor.visible = true;
        }
		  
		  public static void switchCursorToPoint()
		  {
			  // Resources.Load returns null when no asset of that name is found, and casting null
			  // gives a null texture rather than an exception.
			  Texture defaultCursor = (Texture)Resources.Load("RedPointer");
			  KickStarter.cursorManager.pointerIcon.texture = defaultCursor;
			  
			  Texture useIcon = (Texture)Resources.Load("PinkPointer");
			  foreach (CursorIcon cursorIcon in KickStarter.cursorManager.cursorIcons)
			  {
				  // Only the icon with id 0 changes, and every other cursor icon keeps its
				  // texture.
				  if (cursorIcon.id == 0)
				  {
					  cursorIcon.ClearCache();
					  cursorIcon.texture = useIcon;
				  }
			  }
		  }

		  public static void switchCursorBackToNormal()
		  {
			  Texture defaultCursor = (Texture)Resources.Load("NormalPointer");
			  KickStarter.cursorManager.pointerIcon.texture = defaultCursor;
			  
			  Texture useIcon = (Texture)Resources.Load("NormalUsePointer");
			  foreach (CursorIcon cursorIcon in KickStarter.cursorManager.cursorIcons)
			  {
				  if (cursorIcon.id == 0)
				  {
					  cursorIcon.ClearCache();
					  cursorIcon.texture = useIcon;
				  }
			  }
		  }
    }
}
