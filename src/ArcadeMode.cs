/*
 * Runs one arcade shooting round. On scene load it resets the shared static counters on Shoot,
 * MyShootCalculator and MyGoalKeeprLevel, and uses the "s1" key to decide whether the intro object
 * is hidden. Each frame, Update checks Shoot.playerchances; once it drops to zero or below, isEnd
 * is set, the "high" key is raised if beaten, and the end panel is filled and slid in once. Button
 * handlers either reset the statics and load another scene, or slide the pause panel through
 * TweenCall.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class ArcadeMode : MonoBehaviour {
    public GameObject ChancesObj;
    public GameObject ScoreObj;
    Text chances_left_text;
    Text score_left_text;
    public static int yourscore;
    public static bool isEnd;
    public GUISkin skin;
    int highscore;
   /// <summary>
   /// Shared with other scripts. While it is false, Update refreshes the chances and score texts
   /// each frame.
   /// </summary>
   public static bool letdo =  true;
	bool pause;
	
	int count;
	bool unityplay;
	float percent;
	GameObject intro;
	string successRate;
	bool isaddplay;
	
	void Start()
	{
		isaddplay=false;
		chances_left_text=ChancesObj.GetComponent<Text>();
		score_left_text=ScoreObj.GetComponent<Text>();
		txtShoots = ObjShoots.GetComponent<Text>();
		txtGoals = ObjGoals.GetComponent<Text>();
		txtHighScore=ObjHighScore.GetComponent<Text>();
		txtSuccess=ObjSuccess.GetComponent<Text>();
		txtYourScore=ObjYourScore.GetComponent<Text>();
		// Each time the scene loads, the "g1" to "g6" keys are reset to 0. "s1" is reset when the
		// mode is picked, so an intro dismissed once stays hidden on a replay.
		PlayerPrefs.SetInt ("g1",0);

		PlayerPrefs.SetInt ("g2",0);

		PlayerPrefs.SetInt ("g3",0);

	    PlayerPrefs.SetInt ("g4",0);

		PlayerPrefs.SetInt ("g5",0);

		PlayerPrefs.SetInt ("g6",0);
	// When "s1" is 1, the object tagged "p1" is hidden and letdo is cleared, so the HUD text
	// updates from the first frame.
	if(PlayerPrefs.GetInt ("s1")==1)
		   {
		print (PlayerPrefs.GetInt ("incindition"));
        intro=GameObject.FindGameObjectWithTag("p1");
		intro.SetActive(false);
		ArcadeMode.letdo=false;
		   }
		else{
		
		print("out condition"+PlayerPrefs.GetInt ("s1"));
		ArcadeMode.letdo=true;

		}
		Shoot.playerchances=10;
		MyGoalKeeprLevel.missionSuccess=false;
		Shoot.goolscored=0;
		isEnd=false;
		yourscore=0;
		MyShootCalculator.shootcount=0;
		highscore=PlayerPrefs.GetInt ("high");
		// This check runs after the "s1" branch, so an "s" value of 1 sets letdo back to true
		// whatever "s1" held.
		if(PlayerPrefs.GetInt ("s")==1){
			ArcadeMode.letdo=true;
		}
	}
	
	void Update()
	{
		if(Shoot.playerchances<=0)
		{
			print(Shoot.playerchances);

			isEnd=true;
		}
		if(isEnd)
		{
			int hi=(PlayerPrefs.GetInt("high"));
			// Only a strictly higher score is saved; a tie keeps the stored value.
			if(yourscore>hi){
				int v=0;
				while(v<1){
				PlayerPrefs.SetInt ("high",yourscore);
					v++;
				   }
			}
			else{

			}
		
			// count and endPanelCount keep this block and the end-panel block to one run per scene
			// load, even though isEnd stays true every frame. For example, 7 goals from 10 shots
			// gives 70, shown as "70%". The int cast drops the fraction, so 2 goals from 3 shots shows
			// "66%".
			if(count<1)
			{
				percent=(((float)Shoot.goolscored/MyShootCalculator.shootcount)*100.0f);

				successRate=(((int)percent).ToString()+"%");
				count++;
			}
		}
		// Once past 12000 points DemoShoot.iswall is set; nothing in this class clears it.
		if(yourscore>12000)
		{
			DemoShoot.iswall=true;
		}
		if(letdo==false)
		{
			if(MyGoalKeeprLevel.missionSuccess==false){
				chances_left_text.text = Shoot.playerchances.ToString();
				score_left_text.text=yourscore.ToString();
			}
		}
		if(isEnd)
		{
			MyGoalKeeprLevel.temp2=0;
			if(endPanelCount < 1)
			{
				
				txtShoots.text = (MyShootCalculator.shootcount).ToString();
				txtGoals.text = (Shoot.goolscored).ToString();
				txtSuccess.text =successRate;
				txtYourScore.text = (yourscore).ToString();
				txtHighScore.text =(PlayerPrefs.GetInt ("high")).ToString();
				// The move is relative to the panel's current anchored x, so each extra call would
				// shift it another 1303 to the left; endPanelCount keeps it to one call.
				StartCoroutine( TweenCall("XAxis",EndPannel,-1303,0.8f,0 ));
				
				endPanelCount++;
		}
			if(isaddplay==false){
		    }
			
		}
	}
	int endPanelCount;
	
	Text txtShoots,txtGoals,txtSuccess,txtYourScore,txtHighScore;
	public GameObject ObjShoots,ObjGoals,ObjSuccess,ObjYourScore,ObjHighScore;
	
	
	public RectTransform EndPannel;
	public RectTransform PausePannel;
	


	/// <summary>
	/// Loads "4.ShootAI" after clearing isEnd and the shot count, while MenuGame only clears letdo.
	/// </summary>
	public void MenuPaused()
	{
		letdo=false;
		isEnd=false;
		MyShootCalculator.shootcount=0;
		Application.LoadLevel("4.ShootAI");
	}
	
	public void MenuReplay()
	{

		Shoot.goolscored=0;
		letdo=false;
		MyShootCalculator.shootcount=0;
		isEnd=false;
		yourscore=0;
		MyShootCalculator.shootcount=0;
		Application.LoadLevel("1.Shoot arcade");
	}
	
	public void MenuGame()
	{
		letdo=false;
		Application.LoadLevel("4.ShootAI");
	}
	
	/// <summary>
	/// Unlike MenuReplay, this also sets chances to 10 and writes "ar" as 1 before reloading the
	/// arcade scene.
	/// </summary>
	public void Replay()
	{
		letdo=false;
		Shoot.playerchances=10;
		PlayerPrefs.SetInt("ar",1);
		yourscore=0;
		MyShootCalculator.shootcount=0;
		Shoot.goolscored=0;
		
		Application.LoadLevel("1.Shoot arcade");
	}
	
	public void Resume()
	{
		letdo=false;

			pause=false;
			// Moves the panel +1303, which undoes the -1303 from GamePaused; the pair only lines
			// up when the two calls alternate.
			StartCoroutine( TweenCall("XAxis",PausePannel,1303,0.8f,0 ));
	}

	public void GamePaused()
	{
		pause=true;
		StartCoroutine( TweenCall("XAxis",PausePannel,-1303,0.8f,0 ));
	}
	
	/// <summary>
	/// Waits waitDelayCoroutine seconds, then starts a 0.6 s spring tween offset from the current
	/// anchored position, delayed by tweenDelayTime; an axis string other than "XAxis" or "YAxis"
	/// does nothing.
	/// </summary>
	IEnumerator TweenCall(string XorY,RectTransform obj,float tweenValue,float tweenDelayTime,float waitDelayCoroutine)
	{
		yield return new WaitForSeconds(waitDelayCoroutine);
		if(XorY.Equals("XAxis")) {
			LeanTween.moveX(obj,obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		}
		else if(XorY.Equals("YAxis")) {
			LeanTween.moveY(obj, obj.anchoredPosition3D.y + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		}
	}
}
