/*
 * Drives the main menu: sound toggles, scene and link buttons, and an exit prompt that Escape
 * opens. The sound buttons store the choice in SoundOn/SoundOff, pause or resume the
 * AudioListener, and show only the button for the opposite choice. Panels move by relative spring
 * tweens through TweenCall.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MyMenu : MonoBehaviour {
	
	bool ispress = false;
	public GUISkin skin;
	public GameObject SoundON;
	public GameObject SoundOff;
	public static bool playbool;
	/// <summary>
	/// Static, so it survives scene reloads; Start uses it to apply the sound-on defaults only the
	/// first time the menu loads in a session.
	/// </summary>
	public static int i=1;
	public RectTransform existPannel;
	public RectTransform mainpannel;
	// Use this for initialization
	public void soundOn()
	{
		// Stores sound as on, the values Start writes as the default.
		PlayerPrefs.SetInt("SoundOff",0);
		PlayerPrefs.SetInt("SoundOn",1);
		AudioListener.pause = false;
		SoundON.SetActive (false);
		SoundOff.SetActive (true);
	}
	public void soundoff()
	{
		PlayerPrefs.SetInt("SoundOn",0);
		PlayerPrefs.SetInt("SoundOff",1);
		AudioListener.pause = true;
		SoundON.SetActive (true);
		SoundOff.SetActive (false);
	}
	public void Play()
	{
		Application.LoadLevel ("ModeScene");
	}
	public void Rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.footballpenaltyshooter.soccergame.free&hl=en");
	}
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	public void yes()
	{


		Application.Quit ();

	}
	public void no()
	{
		// Reverses the Escape slide from Update: the exit panel moves -1245 and the main panel
		// +530, cancelling the +1245 and -530 moves.
		StartCoroutine(TweenCall("XAxis", existPannel, (-1245.0f),0.8f,0));
		StartCoroutine(TweenCall("XAxis", mainpannel, (530.0f),0.8f,0));
		ispress = false;

	}
	public void OK()
	{

	}
	public void fb()
	{
		Application.OpenURL ("https://www.facebook.com/examplestudio/");
	}
	public void twitter()
	{
		Application.OpenURL ("https://twitter.com/examplestudio");
	}
	void Start () {
		if(i==1)
		{
			PlayerPrefs.SetInt("SoundOn",1);
			PlayerPrefs.SetInt("SoundOff",0);
			SoundON.SetActive (false);
			SoundOff.SetActive (true);
			i=2;
		}
		// Runs each time the scene starts, sliding the main panel +530 from where it was placed.
		StartCoroutine(TweenCall("XAxis", mainpannel, (530.0f),0.8f,0));
		if(!playbool)
		{
			
		}

	}
	
	// Update is called once per frame
	void Update () {
		// An Escape press shows an ad, queues the next one and slides both panels. ispress holds
		// until no() slides them back, so the exit prompt comes in once.
		if (Input.GetKeyDown (KeyCode.Escape) && !ispress) {
			ispress = true;
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
			StartCoroutine(TweenCall("XAxis", existPannel, (1245.0f),0.8f,0));
			StartCoroutine(TweenCall("XAxis", mainpannel, (-530.0f),0.8f,0));
		}
	}

	public void GameHelp()
	{
		Application.LoadLevel ("1.Shoot Demo");
	}
	private IEnumerator TweenCall(string XorY,RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine){
		
		// Either axis moves relative to the position at the end of the wait, over 0.6 seconds with
		// a spring ease, starting after tweenDelayTime seconds.
		yield return new WaitForSeconds (waitDelayCoroutine);
		
		if (XorY.Equals ("XAxis")) {
			
			LeanTween.moveX (obj, obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase (LeanTweenType.easeSpring).setDelay (tweenDelayTime);
		} else if (XorY.Equals ("YAxis")) {
			
			LeanTween.moveY (obj, obj.anchoredPosition3D.y + tweenValue, 0.6f).setEase (LeanTweenType.easeSpring).setDelay (tweenDelayTime);
		}	
	}
	
}
