/*
 * Watches the loaded shooting scene's score and, once it passes that scene's target, sets
 * missionSuccess and slides a notice panel in. Update picks the score source and the unlock rule
 * by scene name every frame. OKGo, the panel's button, stores the PlayerPrefs key that the rule
 * checks, so the unlock cannot fire again, and slides the panel back out.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MyGoalKeeprLevel : MonoBehaviour
{

    public GUISkin skin;
    private int count;
    private int countergame;
    public GameObject InfoWindo;
    private int playerscore;
	public static bool countr=false;
	private GameObject s2;
	private bool callOnce;
    public static int temp1,temp2;
    public static bool missionSuccess;
    public GameObject InfoText;
    private Text info;
	public float timeLeft = 5f;
	private int time;
	private int movecounter;
	public RectTransform InfoPannel;
	// Use this for initialization
	void Start () {
        info = InfoText.GetComponent<Text>();
		time = (int)timeLeft;
		// missionSuccess is static and survives scene changes. It and the six gk_ keys (set to 1
		// through 6) are reset here only outside the "1.Shoot" scene.
		if(Application.loadedLevelName!="1.Shoot")
	    {
			print ("In condition");
		
            PlayerPrefs.SetInt("gk_1", 1);
            PlayerPrefs.SetInt("gk_2", 2);
            PlayerPrefs.SetInt("gk_3", 3);
            PlayerPrefs.SetInt("gk_4", 4);
            PlayerPrefs.SetInt("gk_5", 5);
            PlayerPrefs.SetInt("gk_6", 6);
			missionSuccess = false;
		}
		InfoWindo.SetActive (false);
	}

	void Awake(){
	}
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevelName == "1.Shoot _timer")
        {

            playerscore = OnlyTimeAttack.yourscore;
        }

        else if (Application.loadedLevelName == "1.Shoot arcade")
        {
            playerscore = ArcadeMode.yourscore;
        }
        else if (Application.loadedLevelName == "1.Shoot _dontmiss" )
        {
            playerscore = DontMissTimer.yourscore;
        }
        else
        {
            playerscore = PlayerPrefs.GetInt("PScore");
        }
		// In the plain and arcade scenes the goalkeeper level is pushed every frame: a fixed 13
		// when gamecontroller.isgoalkeeper is set, otherwise the current ShootAI.shot value.
		if (Application.loadedLevelName == "1.Shoot" || Application.loadedLevelName == "1.Shoot arcade") 
		{
			if (gamecontroller.isgoalkeeper) 
			{
				GoalKeeperLevel.share.setLevel (13);
			} 
			else 
			{
				GoalKeeperLevel.share.setLevel (ShootAI.shot);
			}
	
		}
		// Each branch fires only while its unlock key is not yet 1. Example: in "1.Shoot", with
		// araceunlock unset (it reads 0) and a score of 48000, missionSuccess turns true; once
		// OKGo stores araceunlock as 1, this branch is skipped.
		if(Application.loadedLevelName=="1.Shoot"&&PlayerPrefs.GetInt("araceunlock")!=1 && countergame<1)
		{
			
			if(playerscore>=48000)
			{
				
				TimeAttackMode.level_cleared=false;
				missionSuccess=true;
			}
		}
		else if (Application.loadedLevelName=="1.Shoot arcade"&&PlayerPrefs.GetInt("timergame")!=1 && countergame<1)
		{
			// Arcade also needs Shoot.playerchances below 1, so it unlocks only after the chances
			// are used up.
			if(playerscore>=48000 && Shoot.playerchances<1)
			{
				
				ArcadeMode.isEnd=false;
				missionSuccess=true;
			}
		}
		else if(Application.loadedLevelName=="1.Shoot _timer")
		{
			print ("in condition");
			if(PlayerPrefs.GetInt("dontmiss")!=1)
			{
				if(countergame<1)
				{
					if(playerscore>=45000 && OnlyTimeAttack.time>0)
					{
						
						OnlyTimeAttack.GameEnd=false;
						missionSuccess=true;
					}
				}
			}
			else
			{
			}
		}
		else
		{
		}
		if(Application.loadedLevelName=="1.Shoot")
		{
			info.text="Arcade Mode Of Game Is Unlocked Now";
		}
		else if(Application.loadedLevelName=="1.Shoot arcade")
		{
			info.text="Timer Mode Of Game is been Unlocked Now";
		}
		else if(Application.loadedLevelName=="1.Shoot _timer")
		{
			info.text="Dont Miss Mode Of Game is Unlocked Now";
		}
		else
		{
		}
		// movecounter keeps the slide from repeating on later frames while missionSuccess stays
		// true; OKGo sets it back to 0.
		if(missionSuccess&&movecounter<1)
		{
	
			StartCoroutine(TweenCall("XAxis",InfoPannel, (-1303.0f),0.8f,0));
			movecounter++;
		}
	}

public void OKGo()
	{
		// Each branch stores its unlock key, clears missionSuccess and moves the panel +1303,
		// undoing the -1303 slide from Update.
		movecounter=0;
		if(Application.loadedLevelName=="1.Shoot")
		{
			print(missionSuccess);
			
			PlayerPrefs.SetInt("araceunlock",1);
			missionSuccess=false;
			StartCoroutine(TweenCall("XAxis",InfoPannel, (1303.0f),0.8f,0));
		}
		if(Application.loadedLevelName=="1.Shoot arcade")
		{
			print(missionSuccess);
			ArcadeMode.isEnd=true;
			PlayerPrefs.SetInt("timergame",1);
			missionSuccess=false;
			StartCoroutine(TweenCall("XAxis",InfoPannel, (1303.0f),0.8f,0));
		}
		if(Application.loadedLevelName=="1.Shoot _timer")
		{
			print(missionSuccess);			
			DontMissTimer.GameEnd=true;
			PlayerPrefs.SetInt("dontmiss",1);
			missionSuccess=false;
			StartCoroutine(TweenCall("XAxis",InfoPannel, (1303.0f),0.8f,0));
		}
	}
	private IEnumerator TweenCall(string XorY,RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine){
		
		// The target is read after the wait, relative to where obj sits at that moment; an XorY
		// other than "XAxis" or "YAxis" does nothing.
		yield return new WaitForSeconds (waitDelayCoroutine);
		
		if (XorY.Equals ("XAxis")) {
			
			LeanTween.moveX (obj, obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase (LeanTweenType.easeSpring).setDelay (tweenDelayTime);
		} else if (XorY.Equals ("YAxis")) {
			
			LeanTween.moveY (obj, obj.anchoredPosition3D.y + tweenValue, 0.6f).setEase (LeanTweenType.easeSpring).setDelay (tweenDelayTime);
		}	
	}
	

	
}
