/*
 * Power bar: while the sweep runs, LoadingBar fills in tenths every 0.4 seconds and wraps back to
 * empty, and obclickimage captures the current fill as speedhit. LoadLevel instead stops the
 * sweep, fills the bar over ten seconds and loads scene 1 a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

	public class speeder : MonoBehaviour
	{
		public Image LoadingBar;
		public static float speedhit;
		public static bool isrunning;
		public static bool ishotplayed;
		float speed_value;
		Coroutine sweep;
		
		public void Start()
		{
			isrunning = true;
			
		}
		
		
		public void Update()
		{

			// Raising the static isrunning from elsewhere, as gamecontroller and tosser do,
			// restarts the sweep from 0 on the next frame.
			if(isrunning)
			{
				speed_value = 0;
				// One sweep at a time: a new raise replaces the running one.
				if(sweep != null) StopCoroutine(sweep);
				sweep = StartCoroutine(speedincrement());
				isrunning = false;
			}
		}
		public void LoadLevel()
		{
			// The power sweep stops, so only the loading steps write the bar.
			if(sweep != null) StopCoroutine(sweep);
			StartCoroutine(LevelCoroutine());
		}
		
		IEnumerator speedincrement()
		{
			while(true)
			{
				if (speed_value >= 1)
				{
					speed_value = 0;
				}
				LoadingBar.fillAmount = speed_value;
				yield return new WaitForSeconds(0.4f);
			 	speed_value += 0.1f;
			}
		}
		
		IEnumerator LevelCoroutine()
		{
			for (float i = 0; i <= 10; i++)
			{
					LoadingBar.fillAmount = i / 10;
					yield return new WaitForSeconds(1);
				
			}
			Application.LoadLevel(1);
		}
		
		public void obclickimage()
		{
			speedhit = speed_value;
			ishotplayed = true;
		}
	}
