using UnityEngine;
using System;
using UnityEngine.U2D;
using UnityEngine.UI;

namespace Ralvanor
{
    /// <summary>
    /// Class with functions to manage GameObjects
    /// </summary>
    public class GameObjectManager : MonoBehaviour
    {
        /// <summary>
        /// Test if a tag exists
        /// </summary>
        /// <param name="tag"></param>
        /// <returns>if the tag exists or not</returns>
        public static bool DoesTagExist(string tag)
        {
            // FindGameObjectWithTag throws for a tag that is not defined, and returns null for a
            // defined tag no object has, so both count as existing.
            try
            {
                GameObject.FindGameObjectWithTag(tag);
                return true;
            }
            catch (Exception ex)
            {
                Debug.Log("Tag doesn't exist - " + ex);
                return false;
            }
        }

        /// <summary>
        /// First function to initialize persisting objects, called at StartScene()
        /// </summary>
        public static void keepPersistingObjects()
        {
            GameObject[] objectToKeep;
            int i;
            objectToKeep = GameObject.FindGameObjectsWithTag("DontDestroyOnLoad");
            for (i = 0; i < objectToKeep.Length; i++)
            {
                // Static DontDestroyOnLoad only works on root objects; tagged child objects do not
                // persist alone.
                DontDestroyOnLoad(objectToKeep[i]);
            }
        }

        /// <summary>
        /// Second function to initialize persisting objects, called at StartScene()
        /// </summary>
        public static void hidePersistingObjects()
        {
            GameObject[] objectsToHide;
            int i;
            objectsToHide = GameObject.FindGameObjectsWithTag("SpriteToHide");
            for (i = 0; i < objectsToHide.Length; i++)
            {
                if (objectsToHide[i].GetComponent<Renderer>() != null)
                {
                    objectsToHide[i].GetComponent<Renderer>().enabled = false;
                }
            }

            objectsToHide = GameObject.FindGameObjectsWithTag("Intercom");
            for (i = 0; i < objectsToHide.Length; i++)
            {
                // Unlike the first loop, every object tagged Intercom must have a Renderer, or
                // this throws.
                objectsToHide[i].GetComponent<Renderer>().enabled = false;
            }

            objectsToHide = GameObject.FindGameObjectsWithTag("TextToHide");
            for (i = 0; i < objectsToHide.Length; i++)
            {
                // Every object tagged TextToHide must have a UI Text component.
                objectsToHide[i].GetComponent<Text>().enabled = false;
            }
        }

        /// <summary>
        /// Show spotted sprite 
        /// </summary>
        public static void displaySpritesByContainer(string containerName, string name = "")
        {
            changeSpritesByContainer(containerName, true, name);
        }

        /// <summary>
        /// Hide sprites by container name
        /// </summary>
        public static void hideSpritesByContainer(string containerName, string name = "")
        {
            changeSpritesByContainer(containerName, false, name);
        }

        /// <summary>
        /// Change the object to a position according to another GameObject
        /// </summary>
        public static void turnPositionIntoMarkerPosition(GameObject objectToCheck, GameObject markerToMove)
        {
            Transform[] listObjectToChecks;
            listObjectToChecks = objectToCheck.GetComponentsInChildren<Transform>();
            Debug.Log("WHAT IS MOVED: " + listObjectToChecks[0].position.x);
            Debug.Log("MARKER: " + markerToMove.name);
            // Index 0 is objectToCheck's own transform, so the marker takes its x and y with z set
            // to 0.
            markerToMove.transform.position = new Vector3(listObjectToChecks[0].position.x, listObjectToChecks[0].position.y, 0);
        }

        /// <summary>
        /// Helper function to change GameObject rendered components
        /// </summary>
        private static void changeSpritesByContainer(string containerName, bool turnOn, string name = "")
        {
            GameObject hotspotContainer;
            Transform[] sprites;

            hotspotContainer = GameObject.Find(containerName);
            if (hotspotContainer != null)
            {
                // GetComponentsInChildren includes the container itself, so its own sprite is
                // changed too if its name matches.
                sprites = hotspotContainer.GetComponentsInChildren<Transform>();
                if (sprites != null)
                {
                    foreach (Transform spot in sprites)
                    {
                        // Case-insensitive substring match; the default empty name matches every
                        // child.
                        if (spot.name.ToLower().Contains(name.ToLower())){
                            SpriteRenderer spriteToChange = spot.GetComponent<SpriteRenderer>();
                            if (spriteToChange != null)
                            {
                                if (turnOn)
                                {
                                    spriteToChange.enabled = true;
                                }
                                else
                                {
                                    spriteToChange.enabled = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Function to switch off or on the pixel perfect script
        /// </summary>
        /// <param name="turnOnOrOff">if you want it on or off</param>
        public static void switchPixelPerfectCamera(bool turnOnOrOff)
        {
            // Throws if no object carries the MainCamera tag.
            PixelPerfectCamera pixelPerfectScript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<PixelPerfectCamera>();

            if (pixelPerfectScript != null)
            {
                pixelPerfectScript.enabled = turnOnOrOff;
            }
        }
    }
}
