/*
 * Coin toss before a shootout: head or tail records the call, and tossanim shows the toss panel
 * for two seconds before toss draws a result. showtoss displays that result and stores it in the
 * static winner. sceneselection then lets the winner pick a role, or makes the loser keeper.
 * keeper and shooter set the static role flags that gamecontroller, ballposition and speeder read.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tosser : MonoBehaviour
{
	public Transform baller;
	public Transform tosser1;
	public GameObject ball;
	public GameObject sticker;
	public Transform ballgoal;
	public Transform ballshoot;
	public GameObject imager;
	public GameObject tosspanel;
	public GameObject[] players;
	private int decider;
	private int tossint;
	/// <summary>
	/// Start resets it, and showtoss only ever sets it to true.
	/// </summary>
	public static bool winner;
	public GameObject decisionpanel;
	public GameObject headcoin;
	public GameObject tailcoin;
	public GameObject winnerpanel;
	public GameObject thispanel;
	public GameObject scorer;
	public Text nateeja;
    // Use this for initialization
    void Start()
    {
		winner = false;
    }

    // Update is called once per frame
    void Update()
    {
	
    }
	
	IEnumerator tossanim()
	{
		tosspanel.SetActive(true);
		yield return new WaitForSeconds(2);
		
		toss();
	}
	
	public void head()
	{
		decider = 1;
		StartCoroutine(tossanim());
	}
	
	public void tail()
	{
		decider = 2;
		
		StartCoroutine(tossanim());
	}
	
	public void toss()
	{
		// The int overload excludes 11, so values are 1 to 10. Heads (even) and tails (odd) come up
		// 5 times in 10 each.
		tossint = Random.Range(1,11);
		showtoss();
	}
	
	public void showtoss()
	{
		decisionpanel.SetActive(true);
		// Even draws show heads and win for decider 1; odd draws show tails and win for decider 2.
		if(tossint%2==0)
		{
			headcoin.SetActive(true);
			if(decider==1)
			{
				winner = true;
			}
		}
		else
		{
			tailcoin.SetActive(true);
			if(decider==2)
			{
				winner = true;
			}
		}
		
		if(winner)
		{
			print("youwin");
			nateeja.text = "You Win Toss";
		}
		else
		{
			print ("you loss");
			nateeja.text = "You loose Toss";
		}
	}
	
	public void sceneselection()
	{
		if(winner)
		{
			winnerpanel.SetActive(true);
		}
		else
		{
			keeper();
		}
	}
	
	public void keeper()
	{
		ballposition.iskeeper = true;
		
		gamecontroller.isgoalkeeper = true;
		gamecontroller.isshooter = false;
		
		gamecontroller.isgamerunning = true;
			thispanel.SetActive(false);
			scorer.SetActive(true);
	}
	
	/// <summary>
	/// Moves the ball to the tosser1 spot and raises speeder.isrunning so the power sweep starts.
	/// </summary>
	public void shooter()
	{
			baller.position = tosser1.transform.position;
			ballposition.isshooter = true;
			gamecontroller.isactiveme = true;
			speeder.isrunning = true;
			gamecontroller.isshooter = true;
			ballposition.isshooter = true;
			gamecontroller.isgoalkeeper = false;	
			thispanel.SetActive(false);
			gamecontroller.isgamerunning = true;
			scorer.SetActive(true);
			imager.SetActive(true);
	}
	
}
