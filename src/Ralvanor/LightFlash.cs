/*
 * Runs two repeating light effects on a night scene by switching SpriteRenderers found by name at
 * Start. The oldTimeLight timer drives a double blink of the light mask. The oldTime timer drives
 * a longer double flash that swaps the light sprites with the dark mask. Each timer resets when
 * its sequence ends, so every wait is measured from the end of the last sequence.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Ralvanor
{
    /// <summary>
    /// Class managing the flashing lights of the night scene
    /// </summary>
	public class LightFlash : MonoBehaviour
	{
		/// <summary>
		/// All values are in seconds. lightShow and longShow are the waits before each sequence,
		/// and the rest set the length of each on or off phase.
		/// </summary>
		private float lightShow = 25f;
		private float longShow = 35f;
		private float shortShow = 0.2f;
		private float longHide = 0.4f;
		private float shortHide = 0.2f;
		
		private GameObject bg;
		private GameObject fg;
		private GameObject mask;
		private GameObject bgLight;
		private float oldTime;
		private float oldTimeLight;
		
		/// <summary>
		/// Called when the object is created
		/// </summary>
        void Start () {
            bg = GameObject.Find("s1_night_bg_light");
            fg = GameObject.Find("s1_night_fg_light");
            mask = GameObject.Find("s1_night_mask");
            bgLight = GameObject.Find("s1_light_mask");
            // All four objects must exist and be active when Start runs. Otherwise GameObject.Find
            // returns null and the GetComponent call throws.
            bg.GetComponent<SpriteRenderer>().enabled = false;
            fg.GetComponent<SpriteRenderer>().enabled = false;
            mask.GetComponent<SpriteRenderer>().enabled = true;
            bgLight.GetComponent<SpriteRenderer>().enabled = false;
            oldTime = Time.time;
            oldTimeLight = Time.time;
        }

        /// <summary>
        /// Called at every frame
        /// </summary>
        void Update()
		{
			// Timeline from oldTimeLight: on at 25 s, off at 25.2, on at 25.6, off at 25.8 with
			// the timer reset, so a cycle lasts about 25.8 s.
			if(Time.time- oldTimeLight >=lightShow){
				bgLight.GetComponent<SpriteRenderer>().enabled = true;
				if(Time.time - oldTimeLight >= lightShow+shortHide){
					bgLight.GetComponent<SpriteRenderer>().enabled = false;
					if(Time.time - oldTimeLight >= lightShow+3*shortHide){
					bgLight.GetComponent<SpriteRenderer>().enabled = true;
						if(Time.time - oldTimeLight >= lightShow+4*shortHide){
					bgLight.GetComponent<SpriteRenderer>().enabled = false;
					oldTimeLight = Time.time;
				}}}}
			// Timeline from oldTime: lights on and mask off at 35 s, reversed at 35.4, on again at
			// 35.6, dark again at 35.8 with the timer reset.
			if(Time.time - oldTime >= longShow)
			{
				bg.GetComponent<SpriteRenderer>().enabled = true;
				fg.GetComponent<SpriteRenderer>().enabled = true;
				mask.GetComponent<SpriteRenderer>().enabled = false;
				if(Time.time - oldTime >= longShow+longHide){
					bg.GetComponent<SpriteRenderer>().enabled = false;
					fg.GetComponent<SpriteRenderer>().enabled = false;
					mask.GetComponent<SpriteRenderer>().enabled = true;
					if(Time.time - oldTime >= longShow+longHide+shortShow){
						bg.GetComponent<SpriteRenderer>().enabled = true;
						fg.GetComponent<SpriteRenderer>().enabled = true;
						mask.GetComponent<SpriteRenderer>().enabled = false;
						if(Time.time - oldTime >= longShow+longHide+shortShow+shortHide){
							bg.GetComponent<SpriteRenderer>().enabled = false;
							fg.GetComponent<SpriteRenderer>().enabled = false;
							mask.GetComponent<SpriteRenderer>().enabled = true;
							oldTime = Time.time;
						}}}}
		}
	}
			}
