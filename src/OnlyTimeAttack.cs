/*
 * Runs the timed shooting mode. Start clears the shared score, goal and shot counters and several
 * PlayerPrefs keys. Update counts the clock down, and when time runs out it shows a results panel
 * and records the best score under "highTime". Score comes in through the static yourscore, which
 * the Score triggers raise in this scene. Pause, resume, replay and menu buttons call the public
 * methods.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OnlyTimeAttack : MonoBehaviour {
    public static int yourscore = 0;
    public static int level;
    public GameObject TimeObj;
    public GameObject ScoreObj;
	Text Time_left_text;
	Text score_left_text;

	Text txtShoots;
	Text txtGoals;
	Text txtSuccess;
	Text txtYourScore;
	Text txtHighScore;

    public GameObject ObjShoots;
    public GameObject ObjGoals;
    public GameObject ObjSuccess;
    public GameObject ObjYourScore;
    public GameObject ObjHighScore;
	public RectTransform EndPannel;
	public RectTransform PausePannel;

    public GUISkin skin;
    private int targetscore;
    public float timeLeft = 10f;
	public static int time;
	public static bool GameEnd = false ;
	public static string MyStatus;
    bool level_cleared = false;
    bool level_failed = false;
	// Paused Game
	int y;
	bool pause;
	public static bool letdo;
	int count;
	float percent;
	bool unityplay;
	string successRate;
	int endPanelCount;
	// Use this for initialization
	void Start () 
	{
		unityplay = false;
		Time_left_text = TimeObj.GetComponent<Text> ();
		score_left_text = ScoreObj.GetComponent<Text> ();
        txtShoots = ObjShoots.GetComponent<Text>();
        txtGoals = ObjGoals.GetComponent<Text>();
        txtHighScore = ObjHighScore.GetComponent<Text>();
        txtSuccess = ObjSuccess.GetComponent<Text>();
        txtYourScore = ObjYourScore.GetComponent<Text>();
        PlayerPrefs.SetInt("s1", 0);
		print ("s1 set zero");
        PlayerPrefs.SetInt("g1",0);
        PlayerPrefs.SetInt("g2",0);
        PlayerPrefs.SetInt("g3",0);
        PlayerPrefs.SetInt("g4",0);
        PlayerPrefs.SetInt("g5",0);
        PlayerPrefs.SetInt("g6",0);
		GoalKeeperLevel.share.setLevel(0);
		PlayerPrefs.SetInt("s3",0);
        Shoot.goolscored = 0;
        MyShootCalculator.shootcount = 0;
        GameEnd = false;
        yourscore = 0;
		// time is the whole-second view of timeLeft; Update keeps the two in step.
		time = (int)timeLeft;

        PlayerPrefs.SetInt("g1", 0);
        PlayerPrefs.SetInt("g2", 0);
        PlayerPrefs.SetInt("g3", 0);
        PlayerPrefs.SetInt("g4", 0);
        PlayerPrefs.SetInt("g5", 0);
        PlayerPrefs.SetInt("g6", 0);
	} 
	
	// Update is called once per frame
	void Update () 
	{
		MyMenu.playbool = true;
		// The (int) cast truncates, so time reaches 0 once timeLeft drops below 1. With timeLeft
		// 10, time shows 9 after the first frame, and GameEnd is set on the frame after timeLeft
		// goes under 1. While paused, the clock stops and GameEnd is not set.
		if (time > 0 && !pause) 
		{
			timeLeft -= Time.deltaTime;
			time = (int)timeLeft;

		} 
		else if(!pause)
		{
			
			GameEnd = true;
			
		}
		// count makes this run once per scene. Example: 3 goals from 4 shots gives 75, shown as
		// "75%"; with no shots the rate is 0% rather than a division by zero.
		if (GameEnd && count<1) 
		{
			
			percent=MyShootCalculator.shootcount>0 ? ((float)Shoot.goolscored/MyShootCalculator.shootcount)*100 : 0f;
			successRate=((int)(percent)).ToString()+"%";
			
			count ++;
		}
		if (yourscore > 12000) 
		{
			DemoShoot.iswall=true;
		}

		if(GameEnd)
		{
			MyGoalKeeprLevel.temp2 = 0;
			// This runs every frame after the end, so a score above the stored "highTime" (0 when
			// unset) replaces it.
			if(PlayerPrefs.GetInt("highTime")<yourscore)
			{
				PlayerPrefs.SetInt("highTime",yourscore);
			}
			// endPanelCount keeps the results panel from being refilled and tweened again every frame
			// after the end.
			if(endPanelCount<1)
			{
			txtShoots.text=MyShootCalculator.shootcount.ToString();
			txtGoals.text=Shoot.goolscored.ToString();
			txtSuccess.text=successRate;
			txtYourScore.text=yourscore.ToString();
			txtHighScore.text=PlayerPrefs.GetInt("highTime").ToString();
				StartCoroutine(TweenCall("XAxis", EndPannel, (-1303.0f),0.8f,0));
				endPanelCount++;
			}
			if(!unityplay)
			{
			}
		}

		// The HUD texts refresh only while letdo is false; Resume and MenuGame clear it.
		if(!letdo){
			Time_left_text.text = time+" ";
			score_left_text.text = yourscore+" ";
		}
	}

	public void MenuPaused()
	{
		GameEnd = false;
		Application.LoadLevel ("4.ShootAI");
	}

	/// <summary>
	/// Unlike Replay, this also clears GameEnd before reloading the timer scene; Start clears it on
	/// load either way.
	/// </summary>
	public void MenuReplay()
	{
		Shoot.goolscored = 0;
		MyShootCalculator.shootcount = 0;
		yourscore = 0;
		GameEnd = false;
		Application.LoadLevel ("1.Shoot _timer");
	}

	public void MenuGame()
	{
		letdo = false;
		Application.LoadLevel ("4.ShootAI");
	}

	public void Replay()
	{
		Shoot.goolscored = 0;
		MyShootCalculator.shootcount = 0;
		yourscore = 0;
		Application.LoadLevel ("1.Shoot _timer");
	}

	public void Resume()
	{
		letdo = false;
		pause = false;
		StartCoroutine(TweenCall("XAxis", PausePannel, (1303.0f),0.8f,0));
	}

	public void GamePaused()
	{
		// Setting pause stops the countdown in Update; Resume clears the flag and undoes the -1303
		// panel slide.
		pause = true;
		StartCoroutine(TweenCall("XAxis", PausePannel, (-1303.0f),0.8f,0));
	}
	/// <summary>
	/// Waits, then springs obj by tweenValue from its current anchored position.
	/// </summary>
	private IEnumerator TweenCall(string XorY,RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine){
		
		yield return new WaitForSeconds (waitDelayCoroutine);
		
		if (XorY.Equals ("XAxis")) {
			LeanTween.moveX(obj,obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		} else if (XorY.Equals ("YAxis")) {
			LeanTween.moveY(obj, obj.anchoredPosition3D.y + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		}	
	}

}
