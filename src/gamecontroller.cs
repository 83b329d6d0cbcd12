/*
 * Runs a two-half penalty shootout between the player and an AI. Each frame it reads shared static
 * flags to swap keeper components, light goal and kick markers and update the score texts. Once
 * either side reaches five kicks, the counts reset and waitfewsecond swaps the roles; five more
 * kicks end the match, and the win, loss or draw screen is chosen once and ads are shown. Other
 * scripts write the static counters and role flags, and tosser sets the starting roles. Statics
 * keep their values across scene loads, so Start must clear them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class gamecontroller : MonoBehaviour
{
	/// <summary>
	/// Per-kick goal flags indexed by kick number; a 1 lights the matching marker in Update, which
	/// reads only indices 0 to 4.
	/// </summary>
	public static int[] goals = new int[6];
	public static int[] aigoals = new int[6];
	public static bool ispause;
	public GameObject KEEPER;
	public GameObject[] KEEPERAI;
	public GameObject oponentplayer;
	public GameObject canvasshoot;
	public GameObject ball;
	public GameObject sticker;
	public Transform ballgoal;
	public Transform ballshoot;
	public GameObject sidechanged;
	public static bool gameend;
	public static bool isactiveme;
	public GameObject imager;
	public GameObject fire;
	public static bool isgoalkeeper;
	public static bool isshooter;
	public static int aiscorer;
	public static int playerscorer;
	public static bool isgamerunning;
	public static int aikick;
	public static int plkick;
	public GameObject player;
	public GameObject kickbutton;
	private bool resultPending;
	private bool part1;
	private bool part2;
	public GameObject imagewait;
	public static bool cankick;
	public GameObject shootingstart;
	private bool isshottbuttonactive;
	public static bool ishotplayed;
	public GameObject pausebutton;
	public GameObject pausepanel;
	public GameObject[] playerkicks;
	public GameObject[] aikicks;
	public Text plscore;
	public Text aiscore;
	public GameObject win;
	public GameObject loose;
	public GameObject draw;
	public GameObject scorer;
	public GameObject[] playergoals;
	public GameObject[] atigoals;
	public GameObject celebration;
	public Text celebrationtext;
	private GameObject pltext;
	private GameObject scotext;
	
    // Use this for initialization
	
	
    void Start()
    {
		
		
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		gameend = false;
		resultPending = true;
		// These statics survive a scene reload, so a restart depends on these resets; only the
		// first five slots of each array are cleared.
		goals[0] = 0;
		goals[1] = 0;
		goals[2] = 0;
		goals[3] = 0;	
		goals[4] = 0;	
		aigoals[0] = 0;	
		aigoals[1] = 0;
		aigoals[2] = 0;	
		aigoals[3] = 0;
		aigoals[4] = 0;
		ishotplayed = false;
		isshottbuttonactive = true;
		PlayerPrefs.SetInt("gameplay",0);
		aiscorer = 0;
		aikick = 0;
		playerscorer = 0;
		plkick = 0;
    }
	private bool changeside;
	/// <summary>
	/// Flips both role flags, so they must start opposite each other. When the player becomes
	/// shooter, it also rearms the ball position and raises speeder.isrunning to restart the power
	/// sweep.
	/// </summary>
	public void changeaspect()
	{
		
		isgoalkeeper = !isgoalkeeper;
		isshooter = !isshooter;
		if(isshooter)
		{
			ballposition.isshooter = true;
			imager.SetActive(true);
			speeder.isrunning = true;
		}
		else
		{
			imager.SetActive(false);
		}
	}
	
    // Update is called once per frame
    void Update()
    {
		// Pausing works by freezing time every frame, which also stalls the WaitForSeconds delays
		// in this script's coroutines.
		if(ispause)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
		
		// The AI keeper runs only when the player is goalkeeper and goalkeeperai.isactiveme is
		// set, which goalkeeperai.Start does. Otherwise the manual GoalKeeper runs and the
		// KEEPERAI objects are hidden each frame.
		if(isgoalkeeper && goalkeeperai.isactiveme)
		{
			KEEPER.GetComponent<GoalKeeper>().enabled = false;
			KEEPER.GetComponent<goalkeeperai>().enabled = true;
		}
		else
		{
			KEEPER.GetComponent<GoalKeeper>().enabled = true;
			KEEPER.GetComponent<goalkeeperai>().enabled = false;
				for (int i=0;i<KEEPERAI.Length;i++)
				{
					KEEPERAI[i].SetActive(false);
					
				}
				
		}
		shootingstart.SetActive(false);	
		// Markers are only switched on here, never off, so a lit marker stays lit for the rest of
		// the scene.
		for(int i =0;i<5;i++)
		{

			if(goals[i]==1)
			{
				playergoals[i].SetActive(true);
			}
		}
		
		for(int i =0;i<5;i++)
		{

			if(aigoals[i]==1)
			{
				atigoals[i].SetActive(true);
			}
		}	
		
		aiscore.text = aiscorer.ToString();
		plscore.text = playerscorer.ToString();
		if(isgoalkeeper)
		{
			player.SetActive(false);
			shootingstart.SetActive(false);
			kickbutton.SetActive(true);
		}
		else
		{
			player.SetActive(true);
			kickbutton.SetActive(false);
			if(isshottbuttonactive)
			{
				shootingstart.SetActive(true);
			}
			else
			{
				shootingstart.SetActive(false);
			}
			
		}
		// part1 is set only by the reset block further down, so the first time a count reaches
		// five this test is still false and part2 stays unset.
		if(part1)
		{
			if(aikick>=5 || plkick >=5)
			{
				part2 = true;
			}
		}
		
		
		// Both halves are done: equal scores draw, a higher AI score loses, and anything else
		// wins.
		if(part1 && part2)
		{
			if (aiscorer==playerscorer)
			{
				// resultPending makes the result block run once, even though Update keeps matching
				// the condition.
				if(resultPending)
				{
					
					gameend = true;
					imager.SetActive(false);
					fire.SetActive(true);
					celebration.SetActive(true);
					celebrationtext.text = "Draw";
					resultPending = false;
					StartCoroutine(drawn());
				}
			}
			else if (aiscorer>playerscorer)
			{
				
				if(resultPending)
				{
					gameend = true;
					imager.SetActive(false);
					celebration.SetActive(true);
					celebrationtext.text = "You Loose";
				
					resultPending = false;
					StartCoroutine(looseit());
				}				
			}
			else
			{
				if(resultPending)
				{
					gameend = true;
					imager.SetActive(false);
					fire.SetActive(true);
					celebration.SetActive(true);
					celebrationtext.text = "You Won";
					resultPending = false;	
					StartCoroutine(won());					
				}
			}
		}
		
		
		// Kick count n lights marker n-1, so a count of 1 lights aikicks[0].
		if(aikick==1)
		{
			
			aikicks[0].SetActive(true);
		}
		if(aikick==2)
		{
			
			aikicks[1].SetActive(true);
		}
		if(aikick==3)
		{
			
			aikicks[2].SetActive(true);
		}
		if(aikick==4)
		{
			
			aikicks[3].SetActive(true);
		}
		if(aikick==5)
		{
			
			aikicks[4].SetActive(true);
		}
		
		
		if(plkick==1)
		{
			
			playerkicks[0].SetActive(true);
		}
		if(plkick==2)
		{
			
			playerkicks[1].SetActive(true);
		}
		if(plkick==3)
		{
			
			playerkicks[2].SetActive(true);
		}
		if(plkick==4)
		{
			
			playerkicks[3].SetActive(true);
		}
		if(plkick==5)
		{
			
			playerkicks[4].SetActive(true);
		}
		// End of the first half: both counts go back to 0 and the side change starts. The !part2
		// guard keeps the final round from resetting the counts the result depends on.
		if(aikick>=5 || plkick >=5)
		{
			if(!part2)
			{
			part1 = true;
			print("here");
			aikick = 0;
			plkick = 0;
			
			StartCoroutine(waitfewsecond());
			}
			isshottbuttonactive = false;
		}
		
		if(isgoalkeeper)
		{
			imager.SetActive(false);
		}
		
		if(isgoalkeeper)
		{
			oponentplayer.SetActive(true);
		}
		else
		{
			oponentplayer.SetActive(false);
		}
		shootingstart.SetActive(false);		
    }
	
	/// <summary>
	/// Waits four seconds while the celebration shows, then opens the win panel, shows an ad
	/// through the object tagged ads, and copies the scores into playsco and oposco if those
	/// objects exist.
	/// </summary>
	private IEnumerator won()
	{
		yield return new WaitForSeconds(4);
		win.SetActive(true);
		GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showwonad();
		
		pltext =GameObject.Find("playsco");
		if(pltext)
		{
		pltext.GetComponent<Text>().text = playerscorer.ToString();
		}
		scotext = GameObject.Find("oposco");
		if(scotext )
		{
		scotext.GetComponent<Text>().text = aiscorer.ToString();
		}
		scorer.SetActive(false);
		fire.SetActive(false);
		celebration.SetActive(false);
	}
	
	private IEnumerator drawn()
	{
		imager.SetActive(false);
		yield return new WaitForSeconds(4);
		draw.SetActive(true);
		scorer.SetActive(false);
		fire.SetActive(false);
		celebration.SetActive(false);		
		pltext =GameObject.Find("playsco");
		if(pltext)
		{
			pltext.GetComponent<Text>().text = playerscorer.ToString();
		}
		scotext = GameObject.Find("oposco");
		if(scotext )
		{
			scotext.GetComponent<Text>().text = aiscorer.ToString();
		}
		GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().ShowIntersitial();
		
		
	}
	
	
	private IEnumerator looseit()
	{
		imager.SetActive(false);
		yield return new WaitForSeconds(4);
		loose.SetActive(true);
		scorer.SetActive(false);
		fire.SetActive(false);
		celebration.SetActive(false);
		
		pltext =GameObject.Find("playsco");
		if(pltext)
		{
			pltext.GetComponent<Text>().text = playerscorer.ToString();
		}
		scotext = GameObject.Find("oposco");
		if(scotext )
		{
			scotext.GetComponent<Text>().text = aiscorer.ToString();
		}
		// Losses alternate ad sources through the win1 preference: 0 shows a Unity ad and stores
		// 1, while any other value shows the GoogleMobileAdsDemoScript interstitial and stores 0.
		if(PlayerPrefs.GetInt("win1") == 0)
		{
			Advertisement.Show();
			PlayerPrefs.SetInt("win1",1);
		}
		else
		{
			GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().ShowIntersitial();
			PlayerPrefs.SetInt("win1",0);
		}
	}
	
	
	public void shootbutton()
	{
		StartCoroutine(waitme());
	}
	private IEnumerator waitme()
	{
		yield return new WaitForSeconds(0);
		isshottbuttonactive = false;
		ishotplayed = true;
	}
	
	
	/// <summary>
	/// Shows the side-changed banner for two seconds and flips roles with changeaspect. Three
	/// seconds later, if the player now shoots, it marks the ball as ready for the shooter.
	/// </summary>
	private IEnumerator waitfewsecond()
	{
		sidechanged.SetActive(true);
		if(!isgoalkeeper)
		{
			imager.SetActive(false);
		}
		
		yield return new WaitForSeconds(2f);
		
		sidechanged.SetActive(false);
		
		changeaspect();
		if(isgoalkeeper)
		{
			ballposition.iskeeper = true;
			imager.SetActive(false);
		}
		yield return new WaitForSeconds(3);
		if(isshooter)
		{
			ballposition.isshooter = true;
		}
		
	

		
	}
	private void HandleShowResult(ShowResult result)
	{
		

  	if (result.Equals(ShowResult.Finished))
  	{

  	}
  	else
  	{

  	}
	}
	public void pause()
	{
		
		// Shows a Unity rewarded video when one is ready and a Heyzap interstitial otherwise, then
		// pauses; Update turns ispause into timeScale 0.
		if (Advertisement.IsReady("rewardedVideo"))
		{
			// Create option for showing ads and supply main thread callback delegates
			var options = new ShowOptions { resultCallback = HandleShowResult };
			// Display ad, handling main-thread callback in HandleShowResult
			Advertisement.Show("rewardedVideo", options);
		}
		else
		{
			Heyzap.HZInterstitialAd.Show();
		}
		ispause = true;
		pausebutton.SetActive(false);
		pausepanel.SetActive(true);
		
		scorer.SetActive(false);
		
	}
	
	public void unpause()
	{
		ispause = false;
		pausebutton.SetActive(true);
		pausepanel.SetActive(false);
		scorer.SetActive(true);
		
	}
	
	public void home()
	{
		// ispause is cleared before leaving because it is static; otherwise the next scene's
		// Update would keep timeScale at 0.
		ispause = false;
		Application.LoadLevel(1);
		
		
	}
	public void restart()
	{
		ispause = false;
		Application.LoadLevel("1.shoot");
		
	
		
	}
	
	IEnumerator restartme()
	{
		yield return new WaitForSeconds(3);
	}
}
