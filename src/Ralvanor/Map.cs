/*
 * Static helpers for the map screen. disableMapHotspots turns off every hotspot under MapHotspots
 * and hides every renderer under MapHotspotSprites. showActivatedMapHotspots turns on the map
 * background hotspot. Then, for each name stored in Variables, it shows the object named that name
 * plus "Sprite" and turns on the hotspot with that name. isEmpty passes the emptiness check
 * through to Variables.
 */
using UnityEngine;
using AC;

namespace Ralvanor
{
    /// <summary>
    /// Class managing the map
    /// </summary>
    public class Map : MonoBehaviour
    {
        /// <summary>
        /// Disable the hotspots and hotspot images of the map. Called in the ActionList Map_Available
        /// </summary>
        public static void disableMapHotspots(){
            GameObject hotspotGameObject = GameObject.Find("MapHotspots");
            
            if (hotspotGameObject != null)
            {
                // GetComponentsInChildren includes the container's own Transform, hence the name
                // check. Inactive children are left out by this overload.
                foreach (Transform minimapHotspotObject in
                hotspotGameObject.GetComponentsInChildren<Transform>())
                {
                    if (minimapHotspotObject.name != "MapHotspots")
                    {
                        // Every other active descendant must carry a Hotspot, or GetComponent
                        // returns null and TurnOff throws.
                        minimapHotspotObject.GetComponent<Hotspot>().TurnOff();
                    }
                }
            }
            
            hotspotGameObject =  GameObject.Find("MapHotspotSprites");
            if (hotspotGameObject != null)
            {
                foreach (Transform minimapHotspotSprite in
                hotspotGameObject.GetComponentsInChildren<Transform>())
                {
                    if (minimapHotspotSprite.name != "MapHotspotSprites")
                    {
                        // Every descendant here must have a Renderer for the same reason.
                        minimapHotspotSprite.GetComponent<Renderer>().enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Show the hotspot images of the activated hotspots teh player sees on the map 
        /// </summary>
        public static void showActivatedMapHotspots()
		  {
				HotspotManager.enableHotspot(Constants.MAP_BACKGROUND_NAME, true);
			   var mapHotspots = Variables.getMapHotspots();
			   foreach (string mapHotspot in mapHotspots)
			   {	 
					if (mapHotspots.Contains(mapHotspot))
						{
							// A stored name X is shown through an object named "XSprite". A
							// missing sprite object is skipped without error.
							GameObject go = GameObject.Find(mapHotspot + "Sprite");
							if(go != null)
							{
								Debug.Log(mapHotspot + "Sprite");
								go.GetComponent<Renderer>().enabled = true;
							}
							
							GameObject goHotspot = GameObject.Find(mapHotspot);
							if(goHotspot != null)
							{
								// If an object with the stored name is found, it must carry a
								// Hotspot component.
								goHotspot.GetComponent<Hotspot>().TurnOn();
							}
						}
						else
						{
							Debug.Log("Didn't find hotspot to activate: "+mapHotspot);
						}
			   }
		  }

        /// <summary>
        /// Check the map contents
        /// </summary>        
        public static bool isEmpty(){
	        return Variables.isMapHotspotsEmpty();
        }
    }
}
