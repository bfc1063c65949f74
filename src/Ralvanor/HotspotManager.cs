using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using AC;

namespace Ralvanor
{
    /// <summary>
    /// Manage harcoding hotspot modifications
    /// </summary>
    public class HotspotManager : MonoBehaviour
    {
        /// <summary>
        /// Enable the hotspots that are deactivated: on game load
        /// </summary>
        public static void enableHotspots()
        {
            switchHotspots(true);
        }
        
        /// <summary>
        /// Disable the hotspots get from the variable: on game save
        /// </summary>
        public static void disableHotspots()
        {
            // The disabled list is filled before switching off, so hotspots already off are
            // recorded and left off when loading turns the rest on.
            fillDisabledVariable();
            switchHotspots(false);
        }

        /// <summary>
        /// Fill the hotspot disabled variable with hotspots off: deactivated
        /// </summary>
        private static void fillDisabledVariable()
        {
            Hotspot hotspotScript = null;
            GameObject[] listOfHotspots;
            int i;
            List<string> disabledHotspot;

            // Scans every active object in the scene, which is slow in large scenes; inactive
            // objects are not found.
            listOfHotspots = FindObjectsOfType<GameObject>();
            disabledHotspot = new List<string>();

            for (i = 0; i < listOfHotspots.Length; i++)
            {
                hotspotScript = listOfHotspots[i].GetComponent<Hotspot>();
                if (hotspotScript != null && !hotspotScript.IsOn())
                {
                    // Hotspots are identified by object name, so two hotspots with the same name
                    // share one entry.
                    disabledHotspot.Add(hotspotScript.name);
                }
            }
            Variables.setDisabledHotspots(disabledHotspot);
        }

        /// <summary>
        /// Switch hotspots (turn on or off) according to the variable containing the unvalidated hotspots (to be deactivated)
        /// </summary>
        /// <param name="turnOn">if true means all are on except the deactivated once then should be changed to false</param>
        public static void switchHotspots(bool turnOn)
        {
            Hotspot hotspotScript = null;
            GameObject[] listOfHotspots;
            List<string> turnOffHotspot;
            int i;

            listOfHotspots = FindObjectsOfType<GameObject>();
            // With no stored list, all hotspots are switched; otherwise the listed names, compared
            // without case, are skipped.
            turnOffHotspot = Variables.getDisabledHotspots();

            for (i = 0; i < listOfHotspots.Length; i++)
            {
                hotspotScript = listOfHotspots[i].GetComponent<Hotspot>();
                if (hotspotScript != null)
                {
                    if (turnOffHotspot != null)
                    {
                        if (!turnOffHotspot.Contains(hotspotScript.name, StringComparer.OrdinalIgnoreCase))
                        {
                            if (turnOn)
                            {
                                hotspotScript.TurnOn();
                            }
                            else
                            {
                                hotspotScript.TurnOff();
                            }
                        }
                    }
                    else
                    {
                        if (turnOn)
                        {
                            hotspotScript.TurnOn();
                        }
                        else
                        {
                            hotspotScript.TurnOff();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Show the character if the scene has it
        /// </summary>
        public static void showAnna()
        {
            GameObject annaGameObject = GameObject.Find("anna");
            if (annaGameObject != null)
            {
                // Throws if the object named "anna" has no Renderer.
                annaGameObject.GetComponent<Renderer>().enabled = true;
                Hotspot hotspot = annaGameObject.GetComponent<Hotspot>();
                if (hotspot != null)
                {
                    hotspot.TurnOn();
                }
            }    
        }
        
        /// <summary>
        /// Show the help hotspot if the scene has it
        /// </summary>
        public static void hideHelp()
        {
            // Despite its name this shows the help object and turns its hotspot on.
            GameObject HelpHotspotGameObject = GameObject.Find("Help");
            if (HelpHotspotGameObject != null)
            {
                HelpHotspotGameObject.GetComponent<Renderer>().enabled = true;
                Hotspot hotspot = HelpHotspotGameObject.GetComponent<Hotspot>();
                if (hotspot != null)
                {
                    hotspot.TurnOn();
                }
            }    
        }

        /// <summary>
        /// Enable or disable Anna
        /// </summary>
        public static void enableAnna(bool turnOn)
        {
            enableHotspot("anna", turnOn);
        }
        
        /// <summary>
        /// Enable or disable a hotspot
        /// </summary>
        public static void enableHotspot(string gameObjectName, bool turnOn)
        {
            // Does nothing when no object has this name or it has no Hotspot.
            GameObject hotspotGameObject = GameObject.Find(gameObjectName);
            if (hotspotGameObject != null)
            {
                Hotspot hotspot = hotspotGameObject.GetComponent<Hotspot>();
                if (turnOn)
                {
                    if (hotspot != null)
                    {
                        hotspot.TurnOn();
                    }
                }
                else
                {
                    if (hotspot != null)
                    {
                        hotspot.TurnOff();
                    }
                }
            }
        }       
        
        /// <summary>
        /// Disable the GUI background hotspots
        /// </summary>
        public static void disableGUIHotspots()
        {
			enableHotspot(Constants.NOTES_BACKGROUND_NAME, false);
			enableHotspot(Constants.INTERCOM_BACKGROUND_NAME, false);
			enableHotspot(Constants.MAP_BACKGROUND_NAME, false);
		   }         

		   /// <summary>
		   /// Get the names of the GUI hotspots, map hotspots included
		   /// </summary>
		   public static List<string> getGUIHotspots()
		   {
			   // The map container itself is left out by name; its children are added.
			   List<string> list = new List<string>();
			   list.Add(Constants.NOTES_BACKGROUND_NAME);
			   list.Add(Constants.INTERCOM_BACKGROUND_NAME);
			   list.Add(Constants.MAP_BACKGROUND_NAME);
				
			   GameObject hotspotGameObject = GameObject.Find("MapHotspots");
			   if (hotspotGameObject != null)
			   {
				   foreach (Transform minimapHotspotObject in
				   hotspotGameObject.GetComponentsInChildren<Transform>())
				   {
					   if (minimapHotspotObject.name != "MapHotspots")
					   {
						   list.Add(minimapHotspotObject.name);	
					   }
				   }
			   }
			   return list;
		   }   
		   
	     /// <summary>
        /// Clear list of disabled hotspots in the variable
        /// </summary>        
        public static void clearDisableHotspotList()
        {
	        Variables.clearDisabledHotspots();
        }
    }
}
